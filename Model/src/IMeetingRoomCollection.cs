/*
 * Extends ICollection with a settable MeetingRoom indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IMeetingRoomCollection : ICollection 
	{

		MeetingRoom this[int index] { set; get; } 
        
	
		void Add(MeetingRoom pMeetingRoom);
	
		void Clear();
	}   
}
