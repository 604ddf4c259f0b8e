/*
 * Extends ICollection with a settable Users indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IUsersCollection : ICollection 
	{

		Users this[int index] { set; get; } 
        
	
		void Add(Users pUsers);
	
		void Clear();
	}   
}
