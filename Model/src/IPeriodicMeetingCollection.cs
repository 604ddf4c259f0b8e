/*
 * Extends ICollection with a settable PeriodicMeeting indexer by integer position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IPeriodicMeetingCollection : ICollection 
	{

		PeriodicMeeting this[int index] { set; get; } 
        
	
		void Add(PeriodicMeeting pPeriodicMeeting);
	
		void Clear();
	}   
}
