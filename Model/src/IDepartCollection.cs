/*
 * A non-generic ICollection of concrete Depart objects that can be added, cleared, or read and
 * replaced by integer index.
 */
using System.Collections;

namespace Model
{  
	public interface IDepartCollection : ICollection
	{
		void Add(Depart pDepart);
		void Clear();
		Depart this[int index] { get; set; }
	}
}
