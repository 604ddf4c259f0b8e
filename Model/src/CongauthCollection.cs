/*
 * Wraps a list of Congauth records behind ICollection. Indexing, Count, enumeration, Add and Clear
 * all forward to one internal list, and GetList returns that same list, so every holder of it
 * shares one set of entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Model
{
	/// <summary>
	/// Collection of Congauth ...
	/// </summary>
	[Serializable]
	public class CongauthCollection : ICongauthCollection, ICollection
	{
		private IList<Congauth> _arrayInternal;

		public CongauthCollection()
		{
			_arrayInternal = new List<Congauth>();
		}

		public CongauthCollection(IList<Congauth> pSource)
		{
			// The caller's list is kept by reference, not copied, so later changes on either side
			// are seen by both. A null source becomes an empty list.
			_arrayInternal = pSource;
			if (_arrayInternal == null)
			{
				_arrayInternal = new List<Congauth>();
			}
		}

		public Congauth this[int index]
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
			// The target must be a Congauth[] or the cast throws.
			_arrayInternal.CopyTo((Congauth[])array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return _arrayInternal.GetEnumerator();
		}

		public void Add(Congauth pCongauth)
		{
			_arrayInternal.Add(pCongauth);
		}

		public void Clear()
		{
			_arrayInternal.Clear();
		}

		public IList<Congauth> GetList()
		{
			return _arrayInternal;
		}
	}
}
