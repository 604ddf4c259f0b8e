/*
 * Extends ICollection with a settable MeetingTemp indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IMeetingTempCollection : ICollection 
	{

		MeetingTemp this[int index] { set; get; } 
        
	
		void Add(MeetingTemp pMeetingTemp);
	
		void Clear();
	}   
}
