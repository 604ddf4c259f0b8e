/*
 * Keeps Congservers entries in one internal IList and exposes them through the indexer, Count,
 * enumeration, Add and Clear, each forwarding straight to that list. Nothing here takes a lock,
 * which is why IsSynchronized reports false.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Model
{
	/// <summary>
	/// Collection of Congservers ...
	/// </summary>
	[Serializable]
	public class CongserversCollection : ICongserversCollection, ICollection
	{
		private IList<Congservers> _arrayInternal;

		public CongserversCollection()
		{
			_arrayInternal = new List<Congservers>();
		}

		public CongserversCollection(IList<Congservers> pSource)
		{
			// Stores the passed list itself, so this collection and the caller see the same
			// entries. A null source is replaced below so _arrayInternal is never null for the
			// other members.
			_arrayInternal = pSource;
			if (_arrayInternal == null)
			{
				_arrayInternal = new List<Congservers>();
			}
		}

		public Congservers this[int index]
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
			// Throws InvalidCastException unless array is a Congservers[].
			_arrayInternal.CopyTo((Congservers[])array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return _arrayInternal.GetEnumerator();
		}

		public void Add(Congservers pCongservers)
		{
			_arrayInternal.Add(pCongservers);
		}

		public void Clear()
		{
			_arrayInternal.Clear();
		}

		public IList<Congservers> GetList()
		{
			return _arrayInternal;
		}
	}
}
