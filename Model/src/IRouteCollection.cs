/*
 * Extends ICollection with a settable Route indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IRouteCollection : ICollection 
	{

		Route this[int index] { set; get; } 
        
	
		void Add(Route pRoute);
	
		void Clear();
	}   
}
