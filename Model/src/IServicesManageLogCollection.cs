/*
 * Extends ICollection with a settable ServicesManageLog indexer by integer position, Add and
 * Clear.
 */
using System.Collections;

namespace Model
{
	public interface IServicesManageLogCollection : ICollection 
	{

		ServicesManageLog this[int index] { set; get; } 
        
	
		void Add(ServicesManageLog pServicesManageLog);
	
		void Clear();
	}   
}
