using System;
using System.Collections.Generic;
using System.Collections;


namespace Model
{
	#region TSysSetting
	#region TSysSetting Collection
	/// <summary>
	/// Thin typed wrapper around an IList of TSysSetting. Every call forwards to that list with no
	/// validation or duplicate check.
	/// </summary>
	[Serializable]
	public class TSysSettingCollection : ITSysSettingCollection
	{
		#region Constructors
		public TSysSettingCollection()
		{
			this._arrayInternal = new List<TSysSetting>();
		}
		/// <summary>
		/// The given list is wrapped, not copied. Adds, clears and index writes through this
		/// collection show up in the caller's list, and the reverse. A null source gets a fresh
		/// empty List instead.
		/// </summary>
		public TSysSettingCollection(IList<TSysSetting> pSource)
		{
			this._arrayInternal = pSource;
			
			if (this._arrayInternal == null)
			{
				this._arrayInternal = new List<TSysSetting>();
			}
		}
		#endregion

		#region Implementation of IEntityCollection : ICollection
		public TSysSetting this[int index]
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
		
		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// SyncRoot is the wrapped list itself, so a lock on it contends with any other code
		/// locking that same list. IsSynchronized is false because the wrapper adds no locking of
		/// its own.
		/// </summary>
		public object SyncRoot
		{
			get
			{
				return _arrayInternal;
			}
		}

		/// <summary>
		/// The array must really be a TSysSetting[], or the cast throws InvalidCastException. It
		/// needs room for Count items from index onward.
		/// </summary>
		public void CopyTo( Array array, int index )
		{
			_arrayInternal.CopyTo((TSysSetting[])array, index);
		}

		/// <summary>
		/// When the wrapped list is a List, changing it during enumeration makes the enumerator
		/// throw InvalidOperationException.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return _arrayInternal.GetEnumerator();
		}
		#endregion

		public void Add(TSysSetting pTSysSetting)
		{
			_arrayInternal.Add(pTSysSetting);
		}

		public void Clear()
		{
			_arrayInternal.Clear();
		}

		/// <summary>
		/// Returns the internal list itself, so changes made through it bypass nothing and affect
		/// this collection directly.
		/// </summary>
		public IList<TSysSetting> GetList()
		{
			return _arrayInternal;
		}
		private IList<TSysSetting> _arrayInternal;
	}
	#endregion
	#endregion

	#region Program
	#region Class Member Declarations
	/// <summary>
	/// Entity keyed by Id. Setters enforce string lengths and record edits in IsChanged.
	/// </summary>
	[Serializable]
	public class Program : ICloneable, IProgram
	{
		#region Constructors
		public Program() { }
		/// <summary>
		/// Constructors write fields directly, bypassing the setters. They apply no length checks,
		/// and IsChanged starts false.
		/// </summary>
		public Program(Nullable<Int32> pMeetingid, String pUserName, Nullable<DateTime> pStartTime, String pFileLength, Nullable<DateTime> pEndTime, String pDescription, String pFileName, String pType)
		{
			this._meetingid = pMeetingid;
			this._username = pUserName;
			this._starttime = pStartTime;
			this._filelength = pFileLength;
			this._endtime = pEndTime;
			this._description = pDescription;
			this._filename = pFileName;
			this._type = pType;
		}

		/// <summary>
		/// Only the key is set. Strings and nullable fields stay null, and IsChanged is false.
		/// </summary>
		public Program(Int32 pId)
		{
			this._id = pId;
		}
		#endregion

		#region Public Properties

		public virtual Int32 Id
		{
			get { return _id; }
			set
			{
				// IsChanged is sticky: once true it stays true until a caller resets IsChanged.
				// Assigning the value already held does not set it.
				this._bIsChanged = this._bIsChanged || this._id != value;
				this._id = value;
			}
		}

		public virtual Nullable<Int32> Meetingid
		{
			get { return _meetingid; }
			set
			{
				// The Nullable comparison treats null-to-null as unchanged, and null-to-value or
				// value-to-null as changed.
				this._bIsChanged = this._bIsChanged || this._meetingid != value;
				this._meetingid = value;
			}
		}

		public virtual String UserName
		{
			get { return _username; }
			set
			{
				// The length check runs before the change flag. A rejected value throws and leaves
				// both the field and IsChanged as they were. Null is accepted, and the limit
				// counts UTF-16 chars.
				if (value != null && value.Length >50)
					throw new System.ArgumentOutOfRangeException("UserName", "UserName value, cannot contain more than 50 characters");
				this._bIsChanged = this._bIsChanged || this._username != value;
				this._username = value;
			}
		}

		public virtual Nullable<DateTime> StartTime
		{
			get { return _starttime; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._starttime != value;
				this._starttime = value;
			}
		}

		public virtual String FileLength
		{
			get { return _filelength; }
			set
			{
				if (value != null && value.Length >50)
					throw new System.ArgumentOutOfRangeException("FileLength", "FileLength value, cannot contain more than 50 characters");
				this._bIsChanged = this._bIsChanged || this._filelength != value;
				this._filelength = value;
			}
		}

		public virtual Nullable<DateTime> EndTime
		{
			get { return _endtime; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._endtime != value;
				this._endtime = value;
			}
		}

		public virtual String Description
		{
			get { return _description; }
			set
			{
				if (value != null && value.Length >255)
					throw new System.ArgumentOutOfRangeException("Description", "Description value, cannot contain more than 255 characters");
				this._bIsChanged = this._bIsChanged || this._description != value;
				this._description = value;
			}
		}

		public virtual String FileName
		{
			get { return _filename; }
			set
			{
				if (value != null && value.Length >100)
					throw new System.ArgumentOutOfRangeException("FileName", "FileName value, cannot contain more than 100 characters");
				this._bIsChanged = this._bIsChanged || this._filename != value;
				this._filename = value;
			}
		}

		public virtual String Type
		{
			get { return _type; }
			set
			{
				if (value != null && value.Length >50)
					throw new System.ArgumentOutOfRangeException("Type", "Type value, cannot contain more than 50 characters");
				this._bIsChanged = this._bIsChanged || this._type != value;
				this._type = value;
			}
		}
		/// <summary>
		/// IsDeleted is a plain marker; setting it never changes IsChanged.
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return _bIsDeleted; }
			set { _bIsDeleted = value; }
		}

		public virtual bool IsChanged
		{
			get { return _bIsChanged; }
			set { _bIsChanged = value; }
		}
		#endregion
		#region Equals And HashCode

		/// <summary>
		/// Equality compares only Id. Two Program objects with the same Id are equal even when
		/// every other field differs, and a Clone is always equal to its source.
		/// </summary>
		public override bool Equals(object obj) {
			if (this == obj) return true;

			Program rhs = null;
			// If the argument is not a Program, the cast throws; that exception is caught and
			// reported as not equal. A null argument casts to null and is rejected on the next
			// line.
			try { rhs = (Program)obj;
			} catch (Exception ) { return false; }
			
			if (rhs == null) return false;			
			if (this._id != rhs.Id) return false;
			
			return true;
		}

		public override int GetHashCode() {
			// The hash is 27 * 57 * Id's hash. For example, Id 2 gives 3078, and every Id of 0
			// gives 0. In the default unchecked context, large Ids wrap around instead of
			// throwing. It depends only on Id, matching Equals, so Id must not change while the
			// object is a dictionary key or a set member.
			int result = 57;
			result = 27 * result * _id.GetHashCode();
			return result;
		}
		#endregion

		#region Cloneable #Region
		/// <summary>
		/// This is a shallow copy. It carries over the IsChanged and IsDeleted flags and shares
		/// string references, which is harmless because strings are immutable.
		/// </summary>
		public virtual object Clone() {
			return base.MemberwiseClone();
		}
		#endregion

		#region Private _variables #Region
		protected Int32 _id;
		
		protected Nullable<Int32> _meetingid;
		
		protected String _username;
		
		protected Nullable<DateTime> _starttime;
		
		protected String _filelength;
		
		protected Nullable<DateTime> _endtime;
		
		protected String _description;
		
		protected String _filename;
		
		protected String _type;

		protected bool _bIsDeleted;

		protected bool _bIsChanged;
		#endregion
	}
	#endregion

	#region ProgramCollection
	/// <summary>
	/// Typed wrapper over an IList of Program. It behaves like the other collections here: it
	/// shares the source list and adds no locking.
	/// </summary>
	[Serializable]
	public class ProgramCollection : IProgramCollection
	{
		#region Constructors
		public ProgramCollection()
		{
			this._arrayInternal = new List<Program>();
		}
		/// <summary>
		/// Wraps the given list without copying; null becomes an empty List.
		/// </summary>
		public ProgramCollection(IList<Program> pSource)
		{
			this._arrayInternal = pSource;
			
			if (this._arrayInternal == null)
			{
				this._arrayInternal = new List<Program>();
			}
		}
		#endregion

		#region Implementation of IEntityCollection : ICollection
		public Program this[int index]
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
		/// The array must be a Program[], or the cast throws.
		/// </summary>
		public void CopyTo( Array array, int index )
		{
			_arrayInternal.CopyTo((Program[])array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return _arrayInternal.GetEnumerator();
		}
		#endregion

		public void Add(Program pProgram)
		{
			_arrayInternal.Add(pProgram);
		}

		public void Clear()
		{
			_arrayInternal.Clear();
		}

		public IList<Program> GetList()
		{
			return _arrayInternal;
		}
		private IList<Program> _arrayInternal;
	}
	#endregion
	#endregion

	#region Nodesetting
	#region Class Member Declarations
	/// <summary>
	/// Entity keyed by Id. Equals and GetHashCode follow the same rules as Program.
	/// </summary>
	[Serializable]
	public class Nodesetting : ICloneable, INodesetting
	{
		#region Constructors - public Nodesetting()
		public Nodesetting() { }
		/// <summary>
		/// Fields are assigned directly, so over-length strings are not rejected here.
		/// </summary>
		public Nodesetting(String pNodename, String pNodelevel, String pMainserverip, String pMainserveriisport, Int32 pId)
		{
			this._nodename = pNodename;
			this._nodelevel = pNodelevel;
			this._mainserverip = pMainserverip;
			this._mainserveriisport = pMainserveriisport;
			this._id = pId;
		}

		public Nodesetting(Int32 pId)
		{
			this._id = pId;
		}
		#endregion

		#region Public Properties

		public virtual String Nodename
		{
			get { return _nodename; }
			set
			{
				// The check runs before the flag update, so a throw leaves the object untouched.
				if (value != null && value.Length >50)
					throw new System.ArgumentOutOfRangeException("Nodename", "Nodename value, cannot contain more than 50 characters");
				this._bIsChanged = this._bIsChanged || this._nodename != value;
				this._nodename = value;
			}
		}

		public virtual String Nodelevel
		{
			get { return _nodelevel; }
			set
			{
				if (value != null && value.Length >50)
					throw new System.ArgumentOutOfRangeException("Nodelevel", "Nodelevel value, cannot contain more than 50 characters");
				this._bIsChanged = this._bIsChanged || this._nodelevel != value;
				this._nodelevel = value;
			}
		}

		public virtual String Mainserverip
		{
			get { return _mainserverip; }
			set
			{
				if (value != null && value.Length >50)
					throw new System.ArgumentOutOfRangeException("Mainserverip", "Mainserverip value, cannot contain more than 50 characters");
				this._bIsChanged = this._bIsChanged || this._mainserverip != value;
				this._mainserverip = value;
			}
		}

		public virtual String Mainserveriisport
		{
			get { return _mainserveriisport; }
			set
			{
				if (value != null && value.Length >50)
					throw new System.ArgumentOutOfRangeException("Mainserveriisport", "Mainserveriisport value, cannot contain more than 50 characters");
				this._bIsChanged = this._bIsChanged || this._mainserveriisport != value;
				this._mainserveriisport = value;
			}
		}

		public virtual Int32 Id
		{
			get { return _id; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._id != value;
				this._id = value;
			}
		}
		public virtual bool IsDeleted
		{
			get { return _bIsDeleted; }
			set { _bIsDeleted = value; }
		}

		public virtual bool IsChanged
		{
			get { return _bIsChanged; }
			set { _bIsChanged = value; }
		}
		#endregion
		#region Equals And HashCode

		/// <summary>
		/// Only Id is compared; a non-Nodesetting argument yields false through the caught cast.
		/// </summary>
		public override bool Equals(object obj) {
			if (this == obj) return true;

			Nodesetting rhs = null;
			try { rhs = (Nodesetting)obj;
			} catch (Exception ) { return false; }
			
			if (rhs == null) return false;			
			if (this._id != rhs.Id) return false;
			
			return true;
		}

		public override int GetHashCode() {
			// The hash is 1539 times Id's hash, for example Id 3 gives 4617. Id must stay fixed
			// while the object is hashed.
			int result = 57;
			result = 27 * result * _id.GetHashCode();
			return result;
		}
		#endregion

		#region Cloneable #Region
		public virtual object Clone() {
			return base.MemberwiseClone();
		}
		#endregion

		#region Private _variables #Region
		protected String _nodename;
		
		protected String _nodelevel;
		
		protected String _mainserverip;
		
		protected String _mainserveriisport;
		
		protected Int32 _id;

		protected bool _bIsDeleted;

		protected bool _bIsChanged;
		#endregion
	}
	#endregion

	#region NodesettingCollection
	/// <summary>
	/// Typed wrapper over an IList of Nodesetting that shares the source list.
	/// </summary>
	[Serializable]
	public class NodesettingCollection : INodesettingCollection
	{
		#region Constructors
		public NodesettingCollection()
		{
			this._arrayInternal = new List<Nodesetting>();
		}
		public NodesettingCollection(IList<Nodesetting> pSource)
		{
			this._arrayInternal = pSource;
			
			if (this._arrayInternal == null)
			{
				this._arrayInternal = new List<Nodesetting>();
			}
		}
		#endregion

		#region Implementation of IEntityCollection : ICollection
		public Nodesetting this[int index]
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

		public void CopyTo( Array array, int index )
		{
			// The array must be a Nodesetting[], or the cast throws.
			_arrayInternal.CopyTo((Nodesetting[])array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return _arrayInternal.GetEnumerator();
		}
		#endregion

		public void Add(Nodesetting pNodesetting)
		{
			_arrayInternal.Add(pNodesetting);
		}

		public void Clear()
		{
			_arrayInternal.Clear();
		}

		public IList<Nodesetting> GetList()
		{
			return _arrayInternal;
		}
		private IList<Nodesetting> _arrayInternal;
	}
	#endregion
	#endregion

	#region Votetbl
	#region Class Member Declarations
	/// <summary>
	/// Entity keyed by Voteid. The ten-argument constructor leaves Voteid at 0.
	/// </summary>
	[Serializable]
	public class Votetbl : ICloneable, IVotetbl
	{
		#region Constructors
		public Votetbl() { }
		/// <summary>
		/// Fields are assigned directly, bypassing the length checks on Votename, Meetingid and
		/// Operator.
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
				this._bIsChanged = this._bIsChanged || this._voteid != value;
				this._voteid = value;
			}
		}

		public virtual String Votename
		{
			get { return _votename; }
			set
			{
				// The check runs before the flag update, so an over-length name throws without
				// marking the object changed.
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
		public virtual bool IsDeleted
		{
			get { return _bIsDeleted; }
			set { _bIsDeleted = value; }
		}

		public virtual bool IsChanged
		{
			get { return _bIsChanged; }
			set { _bIsChanged = value; }
		}
		#endregion
		#region Equals And HashCode

		/// <summary>
		/// Only Voteid is compared. All unsaved instances share Voteid 0 and so compare equal.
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

		public override int GetHashCode() {
			int result = 57;
			// The hash is 1539 times Voteid's hash, for example Voteid 1 gives 1539.
			result = 27 * result * _voteid.GetHashCode();
			return result;
		}
		#endregion

		#region Cloneable #Region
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

		protected bool _bIsChanged;
		#endregion
	}
	#endregion

	#region VotetblCollection
	/// <summary>
	/// Typed wrapper over an IList of Votetbl that shares the source list.
	/// </summary>
	[Serializable]
	public class VotetblCollection : IVotetblCollection
	{
		#region Constructors
		public VotetblCollection()
		{
			this._arrayInternal = new List<Votetbl>();
		}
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

		public void CopyTo( Array array, int index )
		{
			// The array must be a Votetbl[], or the cast throws.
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

		public IList<Votetbl> GetList()
		{
			return _arrayInternal;
		}
		private IList<Votetbl> _arrayInternal;
	}
	#endregion
	#endregion

	#region SupervSettings
	#region Class Member Declarations
	/// <summary>
	/// Entity keyed by the string KeyName instead of a number.
	/// </summary>
	[Serializable]
	public class SupervSettings : ICloneable, ISupervSettings
	{
		#region Constructors
		public SupervSettings() { }
		/// <summary>
		/// Fields are assigned directly, so the 50 and 100 character limits are not applied here.
		/// </summary>
		public SupervSettings(String pKeyName, String pValue)
		{
			this._keyname = pKeyName;
			this._value = pValue;
		}

		public SupervSettings(String pKeyName)
		{
			this._keyname = pKeyName;
		}
		#endregion

		#region Public Properties

		public virtual String KeyName
		{
			get { return _keyname; }
			set
			{
				// KeyName's limit is 50 characters and Value's is 100.
				if (value != null && value.Length >50)
					throw new System.ArgumentOutOfRangeException("KeyName", "KeyName value, cannot contain more than 50 characters");
				this._bIsChanged = this._bIsChanged || this._keyname != value;
				this._keyname = value;
			}
		}

		public virtual String Value
		{
			get { return _value; }
			set
			{
				if (value != null && value.Length >100)
					throw new System.ArgumentOutOfRangeException("Value", "Value value, cannot contain more than 100 characters");
				this._bIsChanged = this._bIsChanged || this._value != value;
				this._value = value;
			}
		}
		public virtual bool IsDeleted
		{
			get { return _bIsDeleted; }
			set { _bIsDeleted = value; }
		}

		public virtual bool IsChanged
		{
			get { return _bIsChanged; }
			set { _bIsChanged = value; }
		}
		#endregion
		#region Equals And HashCode

		public override bool Equals(object obj) {
			if (this == obj) return true;

			SupervSettings rhs = null;
			try { rhs = (SupervSettings)obj;
			} catch (Exception ) { return false; }
			
			if (rhs == null) return false;			
			// String == compares by value, ordinally and case-sensitively, so two separate
			// instances with the same KeyName are equal.
			if (this._keyname != rhs.KeyName) return false;
			
			return true;
		}

		public override int GetHashCode() {
			int result = 57;
			// KeyName must be non-null before hashing; a null key throws here. Equality and hash
			// both follow KeyName alone, so keys differing only in case are distinct.
			result = 27 * result * _keyname.GetHashCode();
			return result;
		}
		#endregion

		#region Cloneable #Region
		public virtual object Clone() {
			return base.MemberwiseClone();
		}
		#endregion

		#region Private _variables #Region
		protected String _keyname;
		
		protected String _value;

		protected bool _bIsDeleted;

		protected bool _bIsChanged;
		#endregion
	}
	#endregion

	#region SupervSettingsCollection
	/// <summary>
	/// Typed wrapper over an IList of SupervSettings that shares the source list.
	/// </summary>
	[Serializable]
	public class SupervSettingsCollection : ISupervSettingsCollection
	{
		#region Constructors
		public SupervSettingsCollection()
		{
			this._arrayInternal = new List<SupervSettings>();
		}
		public SupervSettingsCollection(IList<SupervSettings> pSource)
		{
			this._arrayInternal = pSource;
			
			if (this._arrayInternal == null)
			{
				this._arrayInternal = new List<SupervSettings>();
			}
		}
		#endregion

		#region Implementation of IEntityCollection : ICollection
		public SupervSettings this[int index]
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

		public void CopyTo( Array array, int index )
		{
			// The array must be a SupervSettings[], or the cast throws.
			_arrayInternal.CopyTo((SupervSettings[])array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return _arrayInternal.GetEnumerator();
		}
		#endregion

		public void Add(SupervSettings pSupervSettings)
		{
			_arrayInternal.Add(pSupervSettings);
		}

		public void Clear()
		{
			_arrayInternal.Clear();
		}

		public IList<SupervSettings> GetList()
		{
			return _arrayInternal;
		}
		private IList<SupervSettings> _arrayInternal;
	}
	#endregion
	#endregion

	#region ShortMessage
	#region Class Member Declarations
	/// <summary>
	/// Entity keyed by Msgid. Equality and hashing follow Msgid alone.
	/// </summary>
	[Serializable]
	public class ShortMessage : ICloneable, IShortMessage
	{
		#region Constructors
		public ShortMessage() { }
		/// <summary>
		/// Fields are assigned directly, so the 30 and 200 character limits are not enforced here.
		/// </summary>
		public ShortMessage(Nullable<Int32> pRoomid, String pFromUser, String pToUser, String pMessage, DateTime pSendTime, Int32 pFlag)
		{
			this._roomid = pRoomid;
			this._fromuser = pFromUser;
			this._touser = pToUser;
			this._message = pMessage;
			this._sendtime = pSendTime;
			this._flag = pFlag;
		}

		/// <summary>
		/// Roomid stays null and Msgid stays 0.
		/// </summary>
		public ShortMessage(String pFromUser, String pToUser, String pMessage, DateTime pSendTime, Int32 pFlag)
		{
			this._fromuser = pFromUser;
			this._touser = pToUser;
			this._message = pMessage;
			this._sendtime = pSendTime;
			this._flag = pFlag;
		}

		public ShortMessage(Int32 pMsgid)
		{
			this._msgid = pMsgid;
		}
		#endregion

		#region Public Properties

		public virtual Int32 Msgid
		{
			get { return _msgid; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._msgid != value;
				this._msgid = value;
			}
		}

		public virtual Nullable<Int32> Roomid
		{
			get { return _roomid; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._roomid != value;
				this._roomid = value;
			}
		}

		public virtual String FromUser
		{
			get { return _fromuser; }
			set
			{
				// The user name limit is 30 characters, checked before the change flag is touched.
				if (value != null && value.Length >30)
					throw new System.ArgumentOutOfRangeException("FromUser", "FromUser value, cannot contain more than 30 characters");
				this._bIsChanged = this._bIsChanged || this._fromuser != value;
				this._fromuser = value;
			}
		}

		public virtual String ToUser
		{
			get { return _touser; }
			set
			{
				if (value != null && value.Length >30)
					throw new System.ArgumentOutOfRangeException("ToUser", "ToUser value, cannot contain more than 30 characters");
				this._bIsChanged = this._bIsChanged || this._touser != value;
				this._touser = value;
			}
		}

		public virtual String Message
		{
			get { return _message; }
			set
			{
				// The message limit is 200 characters; null is allowed.
				if (value != null && value.Length >200)
					throw new System.ArgumentOutOfRangeException("Message", "Message value, cannot contain more than 200 characters");
				this._bIsChanged = this._bIsChanged || this._message != value;
				this._message = value;
			}
		}

		public virtual DateTime SendTime
		{
			get { return _sendtime; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._sendtime != value;
				this._sendtime = value;
			}
		}

		public virtual Int32 Flag
		{
			get { return _flag; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._flag != value;
				this._flag = value;
			}
		}
		public virtual bool IsDeleted
		{
			get { return _bIsDeleted; }
			set { _bIsDeleted = value; }
		}

		public virtual bool IsChanged
		{
			get { return _bIsChanged; }
			set { _bIsChanged = value; }
		}
		#endregion
		#region Equals And HashCode

		public override bool Equals(object obj) {
			// Only Msgid is compared; a non-ShortMessage argument yields false through the caught
			// cast.
			if (this == obj) return true;

			ShortMessage rhs = null;
			try { rhs = (ShortMessage)obj;
			} catch (Exception ) { return false; }
			
			if (rhs == null) return false;			
			if (this._msgid != rhs.Msgid) return false;
			
			return true;
		}

		public override int GetHashCode() {
			int result = 57;
			// The hash is 1539 times Msgid's hash, for example Msgid 10 gives 15390.
			result = 27 * result * _msgid.GetHashCode();
			return result;
		}
		#endregion

		#region Cloneable #Region
		public virtual object Clone() {
			return base.MemberwiseClone();
		}
		#endregion

		#region Private _variables #Region
		protected Int32 _msgid;
		
		protected Nullable<Int32> _roomid;
		
		protected String _fromuser;
		
		protected String _touser;
		
		protected String _message;
		
		protected DateTime _sendtime;
		
		protected Int32 _flag;

		protected bool _bIsDeleted;

		protected bool _bIsChanged;
		#endregion
	}
	#endregion

	#region ShortMessageCollection
	/// <summary>
	/// Typed wrapper over an IList of ShortMessage that shares the source list.
	/// </summary>
	[Serializable]
	public class ShortMessageCollection : IShortMessageCollection
	{
		#region Constructors
		public ShortMessageCollection()
		{
			this._arrayInternal = new List<ShortMessage>();
		}
		public ShortMessageCollection(IList<ShortMessage> pSource)
		{
			this._arrayInternal = pSource;
			
			if (this._arrayInternal == null)
			{
				this._arrayInternal = new List<ShortMessage>();
			}
		}
		#endregion

		#region Implementation of IEntityCollection : ICollection
		public ShortMessage this[int index]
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

		public void CopyTo( Array array, int index )
		{
			// The array must be a ShortMessage[], or the cast throws.
			_arrayInternal.CopyTo((ShortMessage[])array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return _arrayInternal.GetEnumerator();
		}
		#endregion

		public void Add(ShortMessage pShortMessage)
		{
			_arrayInternal.Add(pShortMessage);
		}

		public void Clear()
		{
			_arrayInternal.Clear();
		}

		public IList<ShortMessage> GetList()
		{
			return _arrayInternal;
		}
		private IList<ShortMessage> _arrayInternal;
	}
	#endregion
	#endregion

}
