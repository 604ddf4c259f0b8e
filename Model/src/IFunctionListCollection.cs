/*
 * Extends ICollection with a settable FunctionList indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IFunctionListCollection : ICollection 
	{

		FunctionList this[int index] { set; get; } 
        
	
		void Add(FunctionList pFunctionList);
	
		void Clear();
	}   
}
