/*
 * Extends ICollection with a settable Groups indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IGroupsCollection : ICollection 
	{

		Groups this[int index] { set; get; } 
        
	
		void Add(Groups pGroups);
	
		void Clear();
	}   
}
