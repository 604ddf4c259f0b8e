/*
 * Wraps MeetingRoom records in an ICollection backed by one internal IList. The indexer, Count,
 * enumerator, Add and Clear act on that list directly, and GetList returns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Model
{
	/// <summary>
	/// Collection of MeetingRoom ...
	/// </summary>
	[Serializable]
	public class MeetingRoomCollection : IMeetingRoomCollection, ICollection
	{
		private IList<MeetingRoom> _arrayInternal;

		public MeetingRoomCollection()
		{
			_arrayInternal = new List<MeetingRoom>();
		}

		public MeetingRoomCollection(IList<MeetingRoom> pSource)
		{
			// Keeps the caller's list by reference, so entries added or cleared here also change
			// the caller's list. A null source falls back to a new empty list.
			_arrayInternal = pSource;
			if (_arrayInternal == null)
			{
				_arrayInternal = new List<MeetingRoom>();
			}
		}

		public MeetingRoom this[int index]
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
			// Locking on SyncRoot locks the internal list object itself.
			get { return _arrayInternal; }
		}

		public void CopyTo(Array array, int index)
		{
			// Accepts only a MeetingRoom[]; any other array type throws on the cast.
			_arrayInternal.CopyTo((MeetingRoom[])array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return _arrayInternal.GetEnumerator();
		}

		public void Add(MeetingRoom pMeetingRoom)
		{
			_arrayInternal.Add(pMeetingRoom);
		}

		public void Clear()
		{
			_arrayInternal.Clear();
		}

		public IList<MeetingRoom> GetList()
		{
			return _arrayInternal;
		}
	}
}
