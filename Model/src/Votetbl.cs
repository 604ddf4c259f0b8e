/*
 * A serializable record for one vote that holds its name, counters and flags, meeting id, creation
 * and start dates, end value, operator, sign and pub byte, and records whether any of them
 * changed. Every property setter ORs a "value differs" test into _bIsChanged, so setters can only
 * raise that flag; callers lower it through IsChanged. Equality and hashing rest on Voteid alone.
 * VotetblCollection wraps an IList<Votetbl> and exposes indexing, counting, copying and
 * enumeration over that same list.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Model
{
	#region Votetbl
	#region Class Member Declarations
	[Serializable]
	public class Votetbl : ICloneable, IVotetbl
	{
		#region Constructors
		public Votetbl() { }
		/// <summary>
		/// Assigns the backing fields directly, so the setters' length checks are skipped and
		/// IsChanged stays false; Voteid keeps its default of 0.
		/// </summary>
		public Votetbl(String pVotename, Int32 pMulti, Int32 pActive, String pMeetingid, DateTime pDateCreate, DateTime pDateStart, Int32 pDateEnd, String pOperator, Int32 pSign, Byte pPub)
		{
			this._votename = pVotename;
			this._multi = pMulti;
			this._active = pActive;
			this._meetingid = pMeetingid;
			this._datecreate = pDateCreate;
			this._datestart = pDateStart;
			this._dateend = pDateEnd;
			this._operator = pOperator;
			this._sign = pSign;
			this._pub = pPub;
		}

		/// <summary>
		/// Sets only the id, which is all that Equals and GetHashCode look at, so this form is
		/// enough for lookups by id.
		/// </summary>
		public Votetbl(Int32 pVoteid)
		{
			this._voteid = pVoteid;
		}
		#endregion

		#region Public Properties

		public virtual Int32 Voteid
		{
			get { return _voteid; }
			set
			{
				// The OR keeps the flag true once set. Setting Voteid from 5 to 5 leaves the flag
				// as it was, while 5 to 6 makes it true.
				this._bIsChanged = this._bIsChanged || this._voteid != value;
				this._voteid = value;
			}
		}

		public virtual String Votename
		{
			get { return _votename; }
			set
			{
				// Null passes. A length of 100 is accepted, and 101 throws before either the field
				// or the change flag is touched.
				if (value != null && value.Length >100)
					throw new System.ArgumentOutOfRangeException("Votename", "Votename value, cannot contain more than 100 characters");
				this._bIsChanged = this._bIsChanged || this._votename != value;
				this._votename = value;
			}
		}

		public virtual Int32 Multi
		{
			get { return _multi; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._multi != value;
				this._multi = value;
			}
		}

		public virtual Int32 Active
		{
			get { return _active; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._active != value;
				this._active = value;
			}
		}

		public virtual String Meetingid
		{
			get { return _meetingid; }
			set
			{
				// Same rule as Votename, with a limit of 50 characters.
				if (value != null && value.Length >50)
					throw new System.ArgumentOutOfRangeException("Meetingid", "Meetingid value, cannot contain more than 50 characters");
				this._bIsChanged = this._bIsChanged || this._meetingid != value;
				this._meetingid = value;
			}
		}

		public virtual DateTime DateCreate
		{
			get { return _datecreate; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._datecreate != value;
				this._datecreate = value;
			}
		}

		public virtual DateTime DateStart
		{
			get { return _datestart; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._datestart != value;
				this._datestart = value;
			}
		}

		public virtual Int32 DateEnd
		{
			get { return _dateend; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._dateend != value;
				this._dateend = value;
			}
		}

		public virtual String Operator
		{
			get { return _operator; }
			set
			{
				// Same rule as Votename, with a limit of 20 characters.
				if (value != null && value.Length >20)
					throw new System.ArgumentOutOfRangeException("Operator", "Operator value, cannot contain more than 20 characters");
				this._bIsChanged = this._bIsChanged || this._operator != value;
				this._operator = value;
			}
		}

		public virtual Int32 Sign
		{
			get { return _sign; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._sign != value;
				this._sign = value;
			}
		}

		public virtual Byte Pub
		{
			get { return _pub; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._pub != value;
				this._pub = value;
			}
		}
		/// <summary>
		/// A plain flag: no setter touches it, and it plays no part in IsChanged.
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return _bIsDeleted; }
			set { _bIsDeleted = value; }
		}

		/// <summary>
		/// Writing false here is the only way to clear change tracking, for example after the
		/// record is stored.
		/// </summary>
		public virtual bool IsChanged
		{
			get { return _bIsChanged; }
			set { _bIsChanged = value; }
		}
		#endregion
		#region Equals And HashCode

		/// <summary>
		/// A null obj casts without error and is then rejected by the null test. A non-Votetbl
		/// makes the cast throw and returns false. Otherwise only _voteid is compared, so two
		/// records with equal ids are equal whatever their other fields hold.
		/// </summary>
		public override bool Equals(object obj) {
			if (this == obj) return true;

			Votetbl rhs = null;
			try { rhs = (Votetbl)obj;
			} catch (Exception ) { return false; }
			
			if (rhs == null) return false;			
			if (this._voteid != rhs.Voteid) return false;
			
			return true;
		}

		/// <summary>
		/// The Int32 hash is the value itself, so the result is 27 * 57 * voteid, i.e. 1539 *
		/// voteid. For example, voteid 2 gives 3078 and voteid 0 gives 0. Like Equals, it depends
		/// only on the id. Large ids wrap around under default unchecked arithmetic.
		/// </summary>
		public override int GetHashCode() {
			int result = 57;
			result = 27 * result * _voteid.GetHashCode();
			return result;
		}
		#endregion

		#region Cloneable #Region
		/// <summary>
		/// A shallow copy that also carries _bIsChanged and _bIsDeleted. Strings are immutable and
		/// the other fields are value types, so changing the copy does not affect the source.
		/// </summary>
		public virtual object Clone() {
			return base.MemberwiseClone();
		}
		#endregion

		#region Private _variables #Region
		protected Int32 _voteid;
		
		protected String _votename;
		
		protected Int32 _multi;
		
		protected Int32 _active;
		
		protected String _meetingid;
		
		protected DateTime _datecreate;
		
		protected DateTime _datestart;
		
		protected Int32 _dateend;
		
		protected String _operator;
		
		protected Int32 _sign;
		
		protected Byte _pub;

		protected bool _bIsDeleted;

		/// <summary>
		/// Raised by any setter that receives a different value, and lowered only through
		/// IsChanged.
		/// </summary>
		protected bool _bIsChanged;
		#endregion
	}
	#endregion

	#region VotetblCollection
	[Serializable]
	public class VotetblCollection : IVotetblCollection
	{
		#region Constructors
		public VotetblCollection()
		{
			this._arrayInternal = new List<Votetbl>();
		}
		/// <summary>
		/// Keeps the caller's list itself, not a copy, so changes made on either side are seen by
		/// both. A null source falls back to a new empty list.
		/// </summary>
		public VotetblCollection(IList<Votetbl> pSource)
		{
			this._arrayInternal = pSource;
			
			if (this._arrayInternal == null)
			{
				this._arrayInternal = new List<Votetbl>();
			}
		}
		#endregion

		#region Implementation of IEntityCollection : ICollection
		public Votetbl this[int index]
		{
			get { return _arrayInternal[index]; }
			set { _arrayInternal[index] = value; }
		}

		public int Count
		{
			get
			{
				return _arrayInternal.Count;
			}
		}
		
		/// <summary>
		/// No locking is done here. SyncRoot hands out the inner list for callers that need to
		/// lock.
		/// </summary>
		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}

		public object SyncRoot
		{
			get
			{
				return _arrayInternal;
			}
		}

		/// <summary>
		/// The cast requires a Votetbl[]. An array of any other element type throws
		/// InvalidCastException.
		/// </summary>
		public void CopyTo( Array array, int index )
		{
			_arrayInternal.CopyTo((Votetbl[])array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return _arrayInternal.GetEnumerator();
		}
		#endregion

		public void Add(Votetbl pVotetbl)
		{
			_arrayInternal.Add(pVotetbl);
		}

		public void Clear()
		{
			_arrayInternal.Clear();
		}

		/// <summary>
		/// Returns the live inner list, so adding to it changes this collection.
		/// </summary>
		public IList<Votetbl> GetList()
		{
			return _arrayInternal;
		}
		private IList<Votetbl> _arrayInternal;
	}
	#endregion
	#endregion
}
