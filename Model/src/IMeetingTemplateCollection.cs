/*
 * Extends ICollection with a settable MeetingTemplate indexer by integer position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IMeetingTemplateCollection : ICollection 
	{

		MeetingTemplate this[int index] { set; get; } 
        
	
		void Add(MeetingTemplate pMeetingTemplate);
	
		void Clear();
	}   
}
