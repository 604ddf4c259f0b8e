using System;

namespace Model
{
	#region Attendees
	/// <summary>
	/// Model object for 'Attendees'
	/// </summary>
	[Serializable()]
public class Attendees : ICloneable, IAttendees
	{
		#region Member Variables
		protected int _id;
		protected int _meetingid;
		protected int _contactid;
		protected string _name;
		protected string _email;
		protected string _telephone;
		protected int _attendeetype;
		protected int _type;
		protected bool _bIsDeleted;
		protected bool _bIsChanged;
		#endregion

		#region Constructors
		public Attendees()
		{}
		/// <summary>
		/// Constructors write the fields directly. A new object therefore starts with IsChanged
		/// false, and the setter length limits are not applied to constructor arguments.
		/// </summary>
		public Attendees(int pMeetingid, int pContactid, string pName, string pEmail, string pTelephone, int pAttendeeType, int pType)
		{
			this._meetingid = pMeetingid;
			this._contactid = pContactid;
			this._name = pName;
			this._email = pEmail;
			this._telephone = pTelephone;
			this._attendeetype = pAttendeeType;
			this._type = pType;
		}
		/// <summary>
		/// With this overload Telephone stays null.
		/// </summary>
		public Attendees(int pMeetingid, int pContactid, string pName, string pEmail, int pAttendeeType, int pType)
		{
			this._meetingid = pMeetingid;
			this._contactid = pContactid;
			this._name = pName;
			this._email = pEmail;
			this._attendeetype = pAttendeeType;
			this._type = pType;
		}
		/// <summary>
		/// Only the id is set, and the id is all that Equals and GetHashCode read.
		/// </summary>
		public Attendees(int pId)
		{
			this._id = pId;
		}
		#endregion

		#region Public Properties
		public virtual int Id
		{
			get { return this._id; }
			// Assigning the same id leaves IsChanged as it was; only a different value sets it,
			// and no setter clears it.
			set { this._bIsChanged |= !(this._id == value); this._id = value; }
		}

		public virtual int Meetingid
		{
			get { return this._meetingid; }
			set { this._bIsChanged |= !(this._meetingid == value); this._meetingid = value; }
		}

		public virtual int Contactid
		{
			get { return this._contactid; }
			set { this._bIsChanged |= !(this._contactid == value); this._contactid = value; }
		}

		public virtual string Name
		{
			get { return this._name; }
			set
			{ 
				// A null value is allowed; an empty or 100-character value passes and 101
				// characters throw. The throw comes before assignment, so the old value and
				// IsChanged stay as they were.
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("Name", "Name value, cannot contain more than 100 characters"));
				// String != compares contents, not references, so assigning an equal string does
				// not mark the object changed; null and an empty string count as different. The |=
				// keeps IsChanged true once set, until a caller clears it through IsChanged.
				this._bIsChanged |= this._name != value; this._name = value;
			}
		}

		public virtual string Email
		{
			get { return this._email; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("Email", "Email value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._email != value; this._email = value;
			}
		}

		public virtual string Telephone
		{
			get { return this._telephone; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("Telephone", "Telephone value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._telephone != value; this._telephone = value;
			}
		}

		public virtual int AttendeeType
		{
			get { return this._attendeetype; }
			set { this._bIsChanged |= !(this._attendeetype == value); this._attendeetype = value; }
		}

		public virtual int Type
		{
			get { return this._type; }
			set { this._bIsChanged |= !(this._type == value); this._type = value; }
		}

		/// <summary>
		/// Marking an object deleted does not touch IsChanged; the two flags are independent.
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

		#region Equals and HashCode

		public override bool Equals(object obj)
		{
			// Both operands are typed as object, so this is a reference comparison and reads no
			// field.
			if (this == obj)			return true;
			Attendees a = null;
			try {
				a = (Attendees)obj;
			} 
			catch (Exception) {
				return false;
			}
			// A null obj gets through the cast as null and is rejected here. An object of another
			// type fails the cast and returns false above. Subclass instances cast fine and are
			// compared by id alone.
			return (a != null) && this._id == a.Id;
		}

		public override int GetHashCode()
		{
			int result = 57;
			// The seed and multiplier fold into one factor, so the hash is 1539 times the id: id 2
			// gives 3078 and id 0 gives 0. Large ids wrap around rather than throw, unless checked
			// arithmetic is enabled for the build. The hash reads only the id, which keeps it in
			// line with Equals.
			result = 27 * result * this._id.GetHashCode();
			return result;
		}

		#endregion

		#region ICloneable Members

		public virtual object Clone()
		{
			// The copy is shallow and carries IsChanged and IsDeleted over unchanged. String
			// fields share the same instances, and strings cannot be altered in place.
			return this.MemberwiseClone();
		}

		#endregion
	}
	#endregion  // Attendees

	#region AttendeesCollection	 
	[System.Serializable] 
public class AttendeesCollection : System.Collections.ICollection, IAttendeesCollection
	{
		private System.Collections.Generic.IList<Attendees> _arrayInternal;

		public AttendeesCollection()
		{
			this._arrayInternal = new System.Collections.Generic.List<Attendees>();
		}

		public AttendeesCollection(System.Collections.Generic.IList<Attendees> pSource)
		{
			// The given list is wrapped, not copied, so changes made through the source or through
			// this collection show in both. A null source yields a new empty list.
			this._arrayInternal = pSource;
			if (this._arrayInternal == null)
			{
				this._arrayInternal = new System.Collections.Generic.List<Attendees>();
			}
		}

 		public Attendees this[int index]
		{
			get{ return this._arrayInternal[index]; }
			set { this._arrayInternal[index] = value; }
		}

		public int Count
		{
			get{ return this._arrayInternal.Count; }
		}

		#region ICollection Members

		public bool IsSynchronized
		{
			get { return false; }
		}

		public object SyncRoot
		{
			// The inner list itself is the lock object; nothing in this class takes that lock.
			get { return this._arrayInternal; }
		}

		public void CopyTo(Array array, int index)
		{
			// The array must be an Attendees[], or the cast throws InvalidCastException; a plain
			// object[] is not accepted. The list's own CopyTo then applies its index and length
			// checks.
			this._arrayInternal.CopyTo((Attendees[])array, index);
		}

		#endregion

		#region IEnumerable Members

		public System.Collections.IEnumerator GetEnumerator()
		{
			// With the default List, changing the collection during enumeration makes the
			// enumerator throw InvalidOperationException.
			return this._arrayInternal.GetEnumerator();
		}

		#endregion

		public void Add(Attendees pAttendees)
		{
			// Nulls and duplicates are accepted. If the constructor was given a fixed-size list
			// such as an array, Add and Clear throw NotSupportedException.
			this._arrayInternal.Add(pAttendees);
		}

		public void Clear()
		{
			this._arrayInternal.Clear();
		}

		#region IAttendeesCollection Members

		public System.Collections.Generic.IList<Attendees> GetList()
		{
			// This returns the live inner list, not a copy, so edits made through it change the
			// collection.
			return _arrayInternal;
		}
		#endregion

	}
	#endregion
	#region MeetingRoom1
	/// <summary>
	/// Model object for 'MeetingRoom1'
	/// </summary>
	[Serializable()]
public class MeetingRoom1 : ICloneable, IMeetingRoom1
	{
		#region Member Variables
		protected string _meetingid;
		protected string _meetingname;
		protected string _chairmanpwd;
		protected string _meetingpwd;
		protected string _chairman;
		protected string _members;
		protected int _everyone;
		protected DateTime? _begintime;
		protected DateTime? _endtime;
		protected string _title;
		protected int? _brief;
		protected string _functionlist;
		protected int? _flag;
		protected int? _bandwidth;
		protected int _meetingmode;
		protected int _videocount;
		protected int _audiocfg;
		protected int _videocfg;
		protected int _onlinecount;
		protected string _contractuser;
		protected int _changeflag;
		protected string _department;
		protected string _meetingtype;
		protected string _condition;
		protected int? _control;
		protected int? _scene;
		protected string _roompwd;
		protected string _adminpwd;
		protected string _visitormeetingpwd;
		protected string _visitorpwd;
		protected bool _bIsDeleted;
		protected bool _bIsChanged;
		#endregion

		#region Constructors
		public MeetingRoom1()
		{}
		/// <summary>
		/// All thirty fields are assigned directly. This skips the setter limits of 50 to 200
		/// characters and leaves IsChanged false.
		/// </summary>
		public MeetingRoom1(string pMeetingid, string pMeetingName, string pChairManPwd, string pMeetingPwd, string pChairMan, string pMembers, int pEveryOne, DateTime? pBeginTime, DateTime? pEndTime, string pTitle, int? pBrief, string pFunctionList, int? pFlag, int? pBandwidth, int pMeetingMode, int pVideoCount, int pAudiocfg, int pVideocfg, int pOnlineCount, string pContractUser, int pChangeFlag, string pDepartment, string pMeetingType, string pCondition, int? pControl, int? pScene, string pRoomPwd, string pAdminPwd, string pVisitorMeetingPwd, string pVisitorPwd)
		{
			this._meetingid = pMeetingid;
			this._meetingname = pMeetingName;
			this._chairmanpwd = pChairManPwd;
			this._meetingpwd = pMeetingPwd;
			this._chairman = pChairMan;
			this._members = pMembers;
			this._everyone = pEveryOne;
			this._begintime = pBeginTime;
			this._endtime = pEndTime;
			this._title = pTitle;
			this._brief = pBrief;
			this._functionlist = pFunctionList;
			this._flag = pFlag;
			this._bandwidth = pBandwidth;
			this._meetingmode = pMeetingMode;
			this._videocount = pVideoCount;
			this._audiocfg = pAudiocfg;
			this._videocfg = pVideocfg;
			this._onlinecount = pOnlineCount;
			this._contractuser = pContractUser;
			this._changeflag = pChangeFlag;
			this._department = pDepartment;
			this._meetingtype = pMeetingType;
			this._condition = pCondition;
			this._control = pControl;
			this._scene = pScene;
			this._roompwd = pRoomPwd;
			this._adminpwd = pAdminPwd;
			this._visitormeetingpwd = pVisitorMeetingPwd;
			this._visitorpwd = pVisitorPwd;
		}
		/// <summary>
		/// Only the two passwords are set. Nullable fields stay null, int fields stay 0 and the
		/// other strings stay null.
		/// </summary>
		public MeetingRoom1(string pChairManPwd, string pMeetingPwd)
		{
			this._chairmanpwd = pChairManPwd;
			this._meetingpwd = pMeetingPwd;
		}
		#endregion

		#region Public Properties
		public virtual string Meetingid
		{
			get { return this._meetingid; }
			set
			{ 
				if (!(value == null || value.Length <= 50)) throw (new System.ArgumentOutOfRangeException("Meetingid", "Meetingid value, cannot contain more than 50 characters"));
				this._bIsChanged |= this._meetingid != value; this._meetingid = value;
			}
		}

		public virtual string MeetingName
		{
			get { return this._meetingname; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("MeetingName", "MeetingName value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._meetingname != value; this._meetingname = value;
			}
		}

		public virtual string ChairManPwd
		{
			get { return this._chairmanpwd; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("ChairManPwd", "ChairManPwd value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._chairmanpwd != value; this._chairmanpwd = value;
			}
		}

		public virtual string MeetingPwd
		{
			get { return this._meetingpwd; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("MeetingPwd", "MeetingPwd value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._meetingpwd != value; this._meetingpwd = value;
			}
		}

		public virtual string ChairMan
		{
			get { return this._chairman; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("ChairMan", "ChairMan value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._chairman != value; this._chairman = value;
			}
		}

		public virtual string Members
		{
			get { return this._members; }
			set
			{ 
				// Members and Title allow 200 characters, twice the limit of most other strings in
				// this class.
				if (!(value == null || value.Length <= 200)) throw (new System.ArgumentOutOfRangeException("Members", "Members value, cannot contain more than 200 characters"));
				this._bIsChanged |= this._members != value; this._members = value;
			}
		}

		public virtual int EveryOne
		{
			get { return this._everyone; }
			set { this._bIsChanged |= !(this._everyone == value); this._everyone = value; }
		}

		public virtual DateTime? BeginTime
		{
			get { return this._begintime; }
			// A change is recorded when one side is null and the other is not, or when both hold a
			// date and the dates differ. DateTime comparison uses ticks only, so a value that
			// differs only in Kind is not a change. Assigning null over null records nothing.
			set { this._bIsChanged |= (this._begintime.HasValue != value.HasValue) || (this._begintime.HasValue && this._begintime.GetValueOrDefault() != value.GetValueOrDefault()); this._begintime = value; }
		}

		public virtual DateTime? EndTime
		{
			get { return this._endtime; }
			// Same rule as BeginTime: null to a date, a date to null or a different date marks the
			// object changed.
			set { this._bIsChanged |= (this._endtime.HasValue != value.HasValue) || (this._endtime.HasValue && this._endtime.GetValueOrDefault() != value.GetValueOrDefault()); this._endtime = value; }
		}

		public virtual string Title
		{
			get { return this._title; }
			set
			{ 
				if (!(value == null || value.Length <= 200)) throw (new System.ArgumentOutOfRangeException("Title", "Title value, cannot contain more than 200 characters"));
				this._bIsChanged |= this._title != value; this._title = value;
			}
		}

		public virtual int? Brief
		{
			get { return this._brief; }
			// GetValueOrDefault maps null to 0, so the HasValue test is what catches null versus
			// 0. Going from null to 0 is a change; going from 5 to 5 is not.
			set { this._bIsChanged |= (this._brief.GetValueOrDefault() != value.GetValueOrDefault()) || (this._brief.HasValue != value.HasValue); this._brief = value; }
		}

		public virtual string FunctionList
		{
			get { return this._functionlist; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("FunctionList", "FunctionList value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._functionlist != value; this._functionlist = value;
			}
		}

		public virtual int? Flag
		{
			get { return this._flag; }
			set { this._bIsChanged |= (this._flag.GetValueOrDefault() != value.GetValueOrDefault()) || (this._flag.HasValue != value.HasValue); this._flag = value; }
		}

		public virtual int? Bandwidth
		{
			get { return this._bandwidth; }
			// Null and 0 are told apart here, so clearing a bandwidth of 0 to null counts as a
			// change.
			set { this._bIsChanged |= (this._bandwidth.GetValueOrDefault() != value.GetValueOrDefault()) || (this._bandwidth.HasValue != value.HasValue); this._bandwidth = value; }
		}

		public virtual int MeetingMode
		{
			get { return this._meetingmode; }
			set { this._bIsChanged |= !(this._meetingmode == value); this._meetingmode = value; }
		}

		public virtual int VideoCount
		{
			get { return this._videocount; }
			set { this._bIsChanged |= !(this._videocount == value); this._videocount = value; }
		}

		public virtual int Audiocfg
		{
			get { return this._audiocfg; }
			set { this._bIsChanged |= !(this._audiocfg == value); this._audiocfg = value; }
		}

		public virtual int Videocfg
		{
			get { return this._videocfg; }
			set { this._bIsChanged |= !(this._videocfg == value); this._videocfg = value; }
		}

		public virtual int OnlineCount
		{
			get { return this._onlinecount; }
			set { this._bIsChanged |= !(this._onlinecount == value); this._onlinecount = value; }
		}

		public virtual string ContractUser
		{
			get { return this._contractuser; }
			set
			{ 
				if (!(value == null || value.Length <= 50)) throw (new System.ArgumentOutOfRangeException("ContractUser", "ContractUser value, cannot contain more than 50 characters"));
				this._bIsChanged |= this._contractuser != value; this._contractuser = value;
			}
		}

		public virtual int ChangeFlag
		{
			get { return this._changeflag; }
			set { this._bIsChanged |= !(this._changeflag == value); this._changeflag = value; }
		}

		public virtual string Department
		{
			get { return this._department; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("Department", "Department value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._department != value; this._department = value;
			}
		}

		public virtual string MeetingType
		{
			get { return this._meetingtype; }
			set
			{ 
				if (!(value == null || value.Length <= 50)) throw (new System.ArgumentOutOfRangeException("MeetingType", "MeetingType value, cannot contain more than 50 characters"));
				this._bIsChanged |= this._meetingtype != value; this._meetingtype = value;
			}
		}

		public virtual string Condition
		{
			get { return this._condition; }
			set
			{ 
				if (!(value == null || value.Length <= 50)) throw (new System.ArgumentOutOfRangeException("Condition", "Condition value, cannot contain more than 50 characters"));
				this._bIsChanged |= this._condition != value; this._condition = value;
			}
		}

		public virtual int? Control
		{
			get { return this._control; }
			set { this._bIsChanged |= (this._control.GetValueOrDefault() != value.GetValueOrDefault()) || (this._control.HasValue != value.HasValue); this._control = value; }
		}

		public virtual int? Scene
		{
			get { return this._scene; }
			set { this._bIsChanged |= (this._scene.GetValueOrDefault() != value.GetValueOrDefault()) || (this._scene.HasValue != value.HasValue); this._scene = value; }
		}

		public virtual string RoomPwd
		{
			get { return this._roompwd; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("RoomPwd", "RoomPwd value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._roompwd != value; this._roompwd = value;
			}
		}

		public virtual string AdminPwd
		{
			get { return this._adminpwd; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("AdminPwd", "AdminPwd value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._adminpwd != value; this._adminpwd = value;
			}
		}

		public virtual string VisitorMeetingPwd
		{
			get { return this._visitormeetingpwd; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("VisitorMeetingPwd", "VisitorMeetingPwd value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._visitormeetingpwd != value; this._visitormeetingpwd = value;
			}
		}

		public virtual string VisitorPwd
		{
			get { return this._visitorpwd; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("VisitorPwd", "VisitorPwd value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._visitorpwd != value; this._visitorpwd = value;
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

		#region Equals and HashCode

		public override bool Equals(object obj)
		{
			if (this == obj)			return true;
			MeetingRoom1 a = null;
			try {
				a = (MeetingRoom1)obj;
			} 
			catch (Exception) {
				return false;
			}
			// Only the meeting id decides equality; the other fields are not compared.
			return (a != null) && this._meetingid == a.Meetingid;
		}

		public override int GetHashCode()
		{
			// The value comes from the meeting id alone, as Equals does; a null id gives 0.
			return this._meetingid == null ? 0 : this._meetingid.GetHashCode();
		}

		#endregion

		#region ICloneable Members

		public virtual object Clone()
		{
			return this.MemberwiseClone();
		}

		#endregion
	}
	#endregion  // MeetingRoom1

	#region MeetingRoom1Collection	 
	[System.Serializable] 
public class MeetingRoom1Collection : System.Collections.ICollection, IMeetingRoom1Collection
	{
		private System.Collections.Generic.IList<MeetingRoom1> _arrayInternal;

		public MeetingRoom1Collection()
		{
			this._arrayInternal = new System.Collections.Generic.List<MeetingRoom1>();
		}

		public MeetingRoom1Collection(System.Collections.Generic.IList<MeetingRoom1> pSource)
		{
			// The given list is wrapped without copying, and a null source gives an empty list.
			this._arrayInternal = pSource;
			if (this._arrayInternal == null)
			{
				this._arrayInternal = new System.Collections.Generic.List<MeetingRoom1>();
			}
		}

 		public MeetingRoom1 this[int index]
		{
			get{ return this._arrayInternal[index]; }
			set { this._arrayInternal[index] = value; }
		}

		public int Count
		{
			get{ return this._arrayInternal.Count; }
		}

		#region ICollection Members

		public bool IsSynchronized
		{
			get { return false; }
		}

		public object SyncRoot
		{
			get { return this._arrayInternal; }
		}

		public void CopyTo(Array array, int index)
		{
			// The array must be a MeetingRoom1[], or the cast throws.
			this._arrayInternal.CopyTo((MeetingRoom1[])array, index);
		}

		#endregion

		#region IEnumerable Members

		public System.Collections.IEnumerator GetEnumerator()
		{
			return this._arrayInternal.GetEnumerator();
		}

		#endregion

		public void Add(MeetingRoom1 pMeetingRoom1)
		{
			this._arrayInternal.Add(pMeetingRoom1);
		}

		public void Clear()
		{
			this._arrayInternal.Clear();
		}

		#region IMeetingRoom1Collection Members

		/// <summary>
		/// This returns the live inner list, not a copy.
		/// </summary>
		public System.Collections.Generic.IList<MeetingRoom1> GetList()
		{
			return _arrayInternal;
		}
		#endregion

	}
	#endregion
	#region FunctionList
	/// <summary>
	/// Model object for 'FunctionList'
	/// </summary>
	[Serializable()]
public class FunctionList : ICloneable, IFunctionList
	{
		#region Member Variables
		protected int _functionid;
		protected string _name;
		protected int _type;
		protected bool _bIsDeleted;
		protected bool _bIsChanged;
		#endregion

		#region Constructors
		public FunctionList()
		{}
		/// <summary>
		/// Functionid stays 0 with this overload, so such objects compare equal to one another
		/// until an id is assigned.
		/// </summary>
		public FunctionList(string pName, int pType)
		{
			this._name = pName;
			this._type = pType;
		}
		public FunctionList(int pFunctionid)
		{
			this._functionid = pFunctionid;
		}
		#endregion

		#region Public Properties
		public virtual int Functionid
		{
			get { return this._functionid; }
			set { this._bIsChanged |= !(this._functionid == value); this._functionid = value; }
		}

		public virtual string Name
		{
			get { return this._name; }
			set
			{ 
				// The limit here is 50 characters, half the 100 allowed for Attendees.Name.
				if (!(value == null || value.Length <= 50)) throw (new System.ArgumentOutOfRangeException("Name", "Name value, cannot contain more than 50 characters"));
				this._bIsChanged |= this._name != value; this._name = value;
			}
		}

		public virtual int Type
		{
			get { return this._type; }
			set { this._bIsChanged |= !(this._type == value); this._type = value; }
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

		#region Equals and HashCode

		public override bool Equals(object obj)
		{
			if (this == obj)			return true;
			FunctionList a = null;
			try {
				a = (FunctionList)obj;
			} 
			catch (Exception) {
				return false;
			}
			// Only Functionid is compared; Name and Type play no part in equality.
			return (a != null) && this._functionid == a.Functionid;
		}

		public override int GetHashCode()
		{
			int result = 57;
			// The hash is 1539 times the function id, so id 3 gives 4617. It reads only
			// Functionid, as Equals does.
			result = 27 * result * this._functionid.GetHashCode();
			return result;
		}

		#endregion

		#region ICloneable Members

		public virtual object Clone()
		{
			return this.MemberwiseClone();
		}

		#endregion
	}
	#endregion  // FunctionList

	#region FunctionListCollection	 
	[System.Serializable] 
public class FunctionListCollection : System.Collections.ICollection, IFunctionListCollection
	{
		private System.Collections.Generic.IList<FunctionList> _arrayInternal;

		public FunctionListCollection()
		{
			this._arrayInternal = new System.Collections.Generic.List<FunctionList>();
		}

		public FunctionListCollection(System.Collections.Generic.IList<FunctionList> pSource)
		{
			// The given list is wrapped without copying, and null gives an empty list.
			this._arrayInternal = pSource;
			if (this._arrayInternal == null)
			{
				this._arrayInternal = new System.Collections.Generic.List<FunctionList>();
			}
		}

 		public FunctionList this[int index]
		{
			get{ return this._arrayInternal[index]; }
			set { this._arrayInternal[index] = value; }
		}

		public int Count
		{
			get{ return this._arrayInternal.Count; }
		}

		#region ICollection Members

		public bool IsSynchronized
		{
			get { return false; }
		}

		public object SyncRoot
		{
			get { return this._arrayInternal; }
		}

		public void CopyTo(Array array, int index)
		{
			// The array must be a FunctionList[], or the cast throws.
			this._arrayInternal.CopyTo((FunctionList[])array, index);
		}

		#endregion

		#region IEnumerable Members

		public System.Collections.IEnumerator GetEnumerator()
		{
			return this._arrayInternal.GetEnumerator();
		}

		#endregion

		public void Add(FunctionList pFunctionList)
		{
			this._arrayInternal.Add(pFunctionList);
		}

		public void Clear()
		{
			this._arrayInternal.Clear();
		}

		#region IFunctionListCollection Members

		public System.Collections.Generic.IList<FunctionList> GetList()
		{
			return _arrayInternal;
		}
		#endregion

	}
	#endregion
	

	#region AddressBook
	/// <summary>
	/// Model object for 'AddressBook'
	/// </summary>
	[Serializable()]
public class AddressBook : ICloneable, IAddressBook
	{
		#region Member Variables
		protected int _id;
		protected string _name;
		protected string _email;
		protected string _company;
		protected string _professionaltitle;
		protected string _telephone;
		protected string _mobile;
		protected string _address;
		protected string _notes;
		protected string _contractuser;
		protected bool _bIsDeleted;
		protected bool _bIsChanged;
		#endregion

		#region Constructors
		public AddressBook()
		{}
		public AddressBook(string pName, string pEmail, string pCompany, string pProfessionalTitle, string pTelephone, string pMobile, string pAddress, string pNotes, string pContractUser)
		{
			this._name = pName;
			this._email = pEmail;
			this._company = pCompany;
			this._professionaltitle = pProfessionalTitle;
			this._telephone = pTelephone;
			this._mobile = pMobile;
			this._address = pAddress;
			this._notes = pNotes;
			this._contractuser = pContractUser;
		}
		/// <summary>
		/// Only name, email and contract user are set; the remaining strings stay null.
		/// </summary>
		public AddressBook(string pName, string pEmail, string pContractUser)
		{
			this._name = pName;
			this._email = pEmail;
			this._contractuser = pContractUser;
		}
		public AddressBook(int pId)
		{
			this._id = pId;
		}
		#endregion

		#region Public Properties
		public virtual int Id
		{
			get { return this._id; }
			set { this._bIsChanged |= !(this._id == value); this._id = value; }
		}

		public virtual string Name
		{
			get { return this._name; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("Name", "Name value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._name != value; this._name = value;
			}
		}

		public virtual string Email
		{
			get { return this._email; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("Email", "Email value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._email != value; this._email = value;
			}
		}

		public virtual string Company
		{
			get { return this._company; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("Company", "Company value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._company != value; this._company = value;
			}
		}

		public virtual string ProfessionalTitle
		{
			get { return this._professionaltitle; }
			set
			{ 
				// ProfessionalTitle is the shortest field in this class, capped at 30 characters.
				if (!(value == null || value.Length <= 30)) throw (new System.ArgumentOutOfRangeException("ProfessionalTitle", "ProfessionalTitle value, cannot contain more than 30 characters"));
				this._bIsChanged |= this._professionaltitle != value; this._professionaltitle = value;
			}
		}

		public virtual string Telephone
		{
			get { return this._telephone; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("Telephone", "Telephone value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._telephone != value; this._telephone = value;
			}
		}

		public virtual string Mobile
		{
			get { return this._mobile; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("Mobile", "Mobile value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._mobile != value; this._mobile = value;
			}
		}

		public virtual string Address
		{
			get { return this._address; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("Address", "Address value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._address != value; this._address = value;
			}
		}

		public virtual string Notes
		{
			get { return this._notes; }
			set
			{ 
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("Notes", "Notes value, cannot contain more than 100 characters"));
				this._bIsChanged |= this._notes != value; this._notes = value;
			}
		}

		public virtual string ContractUser
		{
			get { return this._contractuser; }
			set
			{ 
				// ContractUser allows 50 characters, the same as in MeetingRoom1.
				if (!(value == null || value.Length <= 50)) throw (new System.ArgumentOutOfRangeException("ContractUser", "ContractUser value, cannot contain more than 50 characters"));
				this._bIsChanged |= this._contractuser != value; this._contractuser = value;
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

		#region Equals and HashCode

		public override bool Equals(object obj)
		{
			if (this == obj)			return true;
			AddressBook a = null;
			try {
				a = (AddressBook)obj;
			} 
			catch (Exception) {
				return false;
			}
			// Only the id decides equality; two entries with identical contact details but
			// different ids are unequal.
			return (a != null) && this._id == a.Id;
		}

		public override int GetHashCode()
		{
			int result = 57;
			// Same scheme as the other classes: 1539 times the id, so id 10 gives 15390.
			result = 27 * result * this._id.GetHashCode();
			return result;
		}

		#endregion

		#region ICloneable Members

		public virtual object Clone()
		{
			return this.MemberwiseClone();
		}

		#endregion
	}
	#endregion  // AddressBook

	#region AddressBookCollection	 
	[System.Serializable] 
public class AddressBookCollection : System.Collections.ICollection, IAddressBookCollection
	{
		private System.Collections.Generic.IList<AddressBook> _arrayInternal;

		public AddressBookCollection()
		{
			this._arrayInternal = new System.Collections.Generic.List<AddressBook>();
		}

		public AddressBookCollection(System.Collections.Generic.IList<AddressBook> pSource)
		{
			// The given list is wrapped without copying, and null gives an empty list.
			this._arrayInternal = pSource;
			if (this._arrayInternal == null)
			{
				this._arrayInternal = new System.Collections.Generic.List<AddressBook>();
			}
		}

 		public AddressBook this[int index]
		{
			get{ return this._arrayInternal[index]; }
			set { this._arrayInternal[index] = value; }
		}

		public int Count
		{
			get{ return this._arrayInternal.Count; }
		}

		#region ICollection Members

		public bool IsSynchronized
		{
			get { return false; }
		}

		public object SyncRoot
		{
			get { return this._arrayInternal; }
		}

		public void CopyTo(Array array, int index)
		{
			// The array must be an AddressBook[], or the cast throws.
			this._arrayInternal.CopyTo((AddressBook[])array, index);
		}

		#endregion

		#region IEnumerable Members

		public System.Collections.IEnumerator GetEnumerator()
		{
			return this._arrayInternal.GetEnumerator();
		}

		#endregion

		public void Add(AddressBook pAddressBook)
		{
			this._arrayInternal.Add(pAddressBook);
		}

		public void Clear()
		{
			this._arrayInternal.Clear();
		}

		#region IAddressBookCollection Members

		public System.Collections.Generic.IList<AddressBook> GetList()
		{
			return _arrayInternal;
		}
		#endregion
	}
	#endregion


	#region TSysSetting
	/// <summary>
	/// Model object for 'TSysSetting'
	/// </summary>
	[Serializable()]
public class TSysSetting : ICloneable, ITSysSetting
	{
		#region Member Variables
		protected int _id;
		protected string _vodip;
		protected string _vodpath;
		protected bool _bIsDeleted;
		protected bool _bIsChanged;
		#endregion

		#region Constructors
		public TSysSetting()
		{}
		/// <summary>
		/// This is the one constructor in this file that takes the id together with the data
		/// fields, so equality is already fixed at construction.
		/// </summary>
		public TSysSetting(int pId, string pVodip, string pVodPath)
		{
			this._id = pId;
			this._vodip = pVodip;
			this._vodpath = pVodPath;
		}
		public TSysSetting(int pId)
		{
			this._id = pId;
		}
		#endregion

		#region Public Properties
		public virtual int Id
		{
			get { return this._id; }
			set { this._bIsChanged |= !(this._id == value); this._id = value; }
		}

		public virtual string Vodip
		{
			get { return this._vodip; }
			set
			{ 
				// Vodip is capped at 30 characters and VodPath at 255; a null value is accepted
				// for either.
				if (!(value == null || value.Length <= 30)) throw (new System.ArgumentOutOfRangeException("Vodip", "Vodip value, cannot contain more than 30 characters"));
				this._bIsChanged |= this._vodip != value; this._vodip = value;
			}
		}

		public virtual string VodPath
		{
			get { return this._vodpath; }
			set
			{ 
				if (!(value == null || value.Length <= 255)) throw (new System.ArgumentOutOfRangeException("VodPath", "VodPath value, cannot contain more than 255 characters"));
				this._bIsChanged |= this._vodpath != value; this._vodpath = value;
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

		#region Equals and HashCode

		public override bool Equals(object obj)
		{
			if (this == obj)			return true;
			TSysSetting a = null;
			try {
				a = (TSysSetting)obj;
			} 
			catch (Exception) {
				return false;
			}
			// Only the id decides equality; Vodip and VodPath are not compared.
			return (a != null) && this._id == a.Id;
		}

		public override int GetHashCode()
		{
			int result = 57;
			// The hash is 1539 times the id, so id 1 gives 1539.
			result = 27 * result * this._id.GetHashCode();
			return result;
		}

		#endregion

		#region ICloneable Members

		public virtual object Clone()
		{
			return this.MemberwiseClone();
		}

		#endregion
	}
	#endregion  // TSysSetting
}
