/*
 * Extends ICollection with a settable SupervSettings indexer by integer position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface ISupervSettingsCollection : ICollection 
	{

		SupervSettings this[int index] { set; get; } 
        
	
		void Add(SupervSettings pSupervSettings);
	
		void Clear();
	}   
}
