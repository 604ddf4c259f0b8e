/*
 * Exposes SupervServices records as an ICollection over one internal IList. Every member forwards
 * to that list, and GetList returns it, so the collection and whoever holds the list work on the
 * same entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Model
{
	/// <summary>
	/// Collection of SupervServices ...
	/// </summary>
	[Serializable]
	public class SupervServicesCollection : ISupervServicesCollection, ICollection
	{
		private IList<SupervServices> _arrayInternal;

		public SupervServicesCollection()
		{
			_arrayInternal = new List<SupervServices>();
		}

		public SupervServicesCollection(IList<SupervServices> pSource)
		{
			// Reuses the caller's list rather than copying it. A null argument is replaced with an
			// empty List so _arrayInternal is always set.
			_arrayInternal = pSource;
			if (_arrayInternal == null)
			{
				_arrayInternal = new List<SupervServices>();
			}
		}

		public SupervServices this[int index]
		{
			get
			{
				return _arrayInternal[index];
			}
			set
			{
				// Replaces an existing slot and does not append; use Add to grow the list.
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
			// Only a SupervServices[] passes this cast; other array types throw.
			_arrayInternal.CopyTo((SupervServices[])array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return _arrayInternal.GetEnumerator();
		}

		public void Add(SupervServices pSupervServices)
		{
			_arrayInternal.Add(pSupervServices);
		}

		public void Clear()
		{
			_arrayInternal.Clear();
		}

		public IList<SupervServices> GetList()
		{
			return _arrayInternal;
		}
	}
}
