/*
 * Extends ICollection with a settable Meetinglog indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IMeetinglogCollection : ICollection 
	{

		Meetinglog this[int index] { set; get; } 
        
	
		void Add(Meetinglog pMeetinglog);
	
		void Clear();
	}   
}
