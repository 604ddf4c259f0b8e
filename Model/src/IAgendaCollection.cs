/*
 * A non-generic ICollection of concrete Agenda objects that can be added, cleared, or read and
 * replaced by integer index.
 */
using System.Collections;

namespace Model
{  
	public interface IAgendaCollection : ICollection
	{
		void Add(Agenda pAgenda);
		void Clear();
		Agenda this[int index] { get; set; }
	}
}
