/*
 * Extends ICollection with a settable Program indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IProgramCollection : ICollection 
	{

		Program this[int index] { set; get; } 
        
	
		void Add(Program pProgram);
	
		void Clear();
	}   
}
