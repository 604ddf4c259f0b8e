/*
 * Extends ICollection with a settable ResultTbl indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IResultTblCollection : ICollection 
	{

		ResultTbl this[int index] { set; get; } 
        
	
		void Add(ResultTbl pResultTbl);
	
		void Clear();
	}   
}
