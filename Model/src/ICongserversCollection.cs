/*
 * A non-generic ICollection of concrete Congservers objects that can be added, cleared, or read
 * and replaced by integer index.
 */
using System.Collections;

namespace Model
{  
	public interface ICongserversCollection : ICollection
	{
		void Add(Congservers pCongservers);
		void Clear();
		Congservers this[int index] { get; set; }
	}
}
