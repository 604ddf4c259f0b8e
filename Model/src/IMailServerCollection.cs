/*
 * Extends ICollection with a settable MailServer indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IMailServerCollection : ICollection 
	{

		MailServer this[int index] { set; get; } 
        
	
		void Add(MailServer pMailServer);
	
		void Clear();
	}   
}
