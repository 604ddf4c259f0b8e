/*
 * Extends ICollection with a settable Nodesetting indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface INodesettingCollection : ICollection 
	{

		Nodesetting this[int index] { set; get; } 
        
	
		void Add(Nodesetting pNodesetting);
	
		void Clear();
	}   
}
