/*
 * Extends ICollection with a settable VoteItemtbl indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IVoteItemtblCollection : ICollection 
	{

		VoteItemtbl this[int index] { set; get; } 
        
	
		void Add(VoteItemtbl pVoteItemtbl);
	
		void Clear();
	}   
}
