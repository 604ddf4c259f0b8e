/*
 * Holds Depart records in a single internal list and exposes them both as ICollection and through
 * GetList. Every member reads or changes that one list directly, so changes made through either
 * path show in the other.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Model
{
	/// <summary>
	/// Collection of Depart ...
	/// </summary>
	[Serializable]
	public class DepartCollection : IDepartCollection, ICollection
	{
		private IList<Depart> _arrayInternal;

		public DepartCollection()
		{
			_arrayInternal = new List<Depart>();
		}

		public DepartCollection(IList<Depart> pSource)
		{
			_arrayInternal = pSource;
			// A null source would make every member fail on first use, so an empty list is put in
			// its place.
			if (_arrayInternal == null)
			{
				_arrayInternal = new List<Depart>();
			}
		}

		public Depart this[int index]
		{
			get
			{
				return _arrayInternal[index];
			}
			set
			{
				_arrayInternal[index] = value;
			}
		}

		public int Count
		{
			get
			{
				return _arrayInternal.Count;
			}
		}

		public bool IsSynchronized
		{
			get { return false; }
		}

		public object SyncRoot
		{
			get { return _arrayInternal; }
		}

		public void CopyTo(Array array, int index)
		{
			// The array passed in must be a Depart[], or the cast throws.
			_arrayInternal.CopyTo((Depart[])array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return _arrayInternal.GetEnumerator();
		}

		public void Add(Depart pDepart)
		{
			_arrayInternal.Add(pDepart);
		}

		public void Clear()
		{
			_arrayInternal.Clear();
		}

		public IList<Depart> GetList()
		{
			// Returns the live internal list, not a copy.
			return _arrayInternal;
		}
	}
}
