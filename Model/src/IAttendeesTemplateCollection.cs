/*
 * A non-generic ICollection of concrete AttendeesTemplate objects that can be added, cleared, or
 * read and replaced by integer index.
 */
using System.Collections;

namespace Model
{  
	public interface IAttendeesTemplateCollection : ICollection
	{
		void Add(AttendeesTemplate pAttendeesTemplate);
		void Clear();
		AttendeesTemplate this[int index] { get; set; }
	}
}
