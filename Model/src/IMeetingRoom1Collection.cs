/*
 * Extends ICollection with a settable MeetingRoom1 indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IMeetingRoom1Collection : ICollection 
	{

		MeetingRoom1 this[int index] { set; get; } 
        
	
		void Add(MeetingRoom1 pMeetingRoom1);
	
		void Clear();
	}   
}
