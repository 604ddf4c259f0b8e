/*
 * Extends ICollection with a settable UserGroup indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IUserGroupCollection : ICollection 
	{

		UserGroup this[int index] { set; get; } 
        
	
		void Add(UserGroup pUserGroup);
	
		void Clear();
	}   
}
