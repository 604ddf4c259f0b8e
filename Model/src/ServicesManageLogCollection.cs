/*
 * Holds ServicesManageLog records in one internal IList and exposes them as ICollection. Each
 * member forwards to that list with no extra checks, so index range, ordering and null entries
 * follow whatever list implementation backs it. GetList returns the same list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Model
{
	/// <summary>
	/// Collection of ServicesManageLog ...
	/// </summary>
	[Serializable]
	public class ServicesManageLogCollection : IServicesManageLogCollection, ICollection
	{
		private IList<ServicesManageLog> _arrayInternal;

		public ServicesManageLogCollection()
		{
			_arrayInternal = new List<ServicesManageLog>();
		}

		public ServicesManageLogCollection(IList<ServicesManageLog> pSource)
		{
			// The source list is shared, not copied. Passing null gives an empty List so later
			// calls never meet a null field.
			_arrayInternal = pSource;
			if (_arrayInternal == null)
			{
				_arrayInternal = new List<ServicesManageLog>();
			}
		}

		public ServicesManageLog this[int index]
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
			// The cast requires a ServicesManageLog[]; any other array type throws.
			_arrayInternal.CopyTo((ServicesManageLog[])array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return _arrayInternal.GetEnumerator();   
		}

		public void Add(ServicesManageLog pServicesManageLog)
		{
			_arrayInternal.Add(pServicesManageLog);
		}

		public void Clear()
		{
			_arrayInternal.Clear();
		}

		public IList<ServicesManageLog> GetList()
		{
			// Callers get the backing list itself, so edits through it change this collection.
			return _arrayInternal;
		}
	}
}
