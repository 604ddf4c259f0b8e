/*
 * Extends ICollection with a settable Files indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IFilesCollection : ICollection 
	{

		Files this[int index] { set; get; } 
        
	
		void Add(Files pFiles);
	
		void Clear();
	}   
}
