/*
 * Extends ICollection with a settable SupervServices indexer by integer position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface ISupervServicesCollection : ICollection 
	{

		SupervServices this[int index] { set; get; } 
        
	
		void Add(SupervServices pSupervServices);
	
		void Clear();
	}   
}
