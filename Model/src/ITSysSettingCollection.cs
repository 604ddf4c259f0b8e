/*
 * Extends ICollection with a settable TSysSetting indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface ITSysSettingCollection : ICollection 
	{

		TSysSetting this[int index] { set; get; } 
        
	
		void Add(TSysSetting pTSysSetting);
	
		void Clear();
	}   
}
