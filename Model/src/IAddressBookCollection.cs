/*
 * A non-generic ICollection of concrete AddressBook objects that can be added, cleared, or read
 * and replaced by integer index.
 */
using System.Collections;

namespace Model
{  
	public interface IAddressBookCollection : ICollection
	{
		void Add(AddressBook pAddressBook);
		void Clear();
		AddressBook this[int index] { get; set; }
	}
}
