/*
 * A non-generic ICollection of concrete Congauth objects that can be added, cleared, or read and
 * replaced by integer index.
 */
using System.Collections;

namespace Model
{  
	public interface ICongauthCollection : ICollection
	{
		void Add(Congauth pCongauth);
		void Clear();
		Congauth this[int index] { get; set; }
	}
}
