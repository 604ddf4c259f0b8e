/*
 * Extends ICollection with a settable ShortMessage indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IShortMessageCollection : ICollection 
	{

		ShortMessage this[int index] { set; get; } 
        
	
		void Add(ShortMessage pShortMessage);
	
		void Clear();
	}   
}
