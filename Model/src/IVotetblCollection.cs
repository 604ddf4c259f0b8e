/*
 * Extends ICollection with a settable Votetbl indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IVotetblCollection : ICollection 
	{

		Votetbl this[int index] { set; get; } 
        
	
		void Add(Votetbl pVotetbl);
	
		void Clear();
	}   
}
