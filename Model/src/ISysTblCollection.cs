/*
 * Extends ICollection with a settable SysTbl indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface ISysTblCollection : ICollection 
	{

		SysTbl this[int index] { set; get; } 
        
	
		void Add(SysTbl pSysTbl);
	
		void Clear();
	}   
}
