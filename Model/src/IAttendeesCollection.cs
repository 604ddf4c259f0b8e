/*
 * A non-generic ICollection of concrete Attendees objects that can be added, cleared, or read and
 * replaced by integer index.
 */
using System.Collections;

namespace Model
{  
	public interface IAttendeesCollection : ICollection
	{
		void Add(Attendees pAttendees);
		void Clear();
		Attendees this[int index] { get; set; }
	}
}
