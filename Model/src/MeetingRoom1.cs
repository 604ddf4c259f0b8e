/*
 * Defines the meeting room model and a list-backed collection of rooms. Every setter raises a
 * dirty flag only when a value really changes, comparing strings by content and nullable values by
 * both presence and value. Each string setter first throws when the value passes that field's
 * length limit, of 50, 100 or 200 characters. Equality and hashing rest on the string Meetingid
 * alone. The collection forwards each call to one inner list that the caller may supply.
 */
using System;

namespace Model
{
	#region MeetingRoom1
	/// <summary>
	/// Model object for 'MeetingRoom1'
	/// </summary>
	[Serializable()]
public class MeetingRoom1 : ICloneable, IMeetingRoom1
	{
		#region Member Variables
		/// <summary>
		/// The identity key: Equals and GetHashCode read only this field.
		/// </summary>
		protected string _meetingid;
		protected string _meetingname;
		protected string _chairmanpwd;
		protected string _meetingpwd;
		protected string _chairman;
		protected string _members;
		protected int _everyone;
		/// <summary>
		/// Nullable, so "no value" is kept apart from any real time.
		/// </summary>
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
		/// <summary>
		/// Dirty flag that setters only raise; only a write through IsChanged clears it.
		/// </summary>
		protected bool _bIsChanged;
		#endregion

		#region Constructors
		public MeetingRoom1()
		{}
		/// <summary>
		/// Every field is written directly, so none of the length checks run and IsChanged stays
		/// false even when values are over their limits.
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
		/// Sets only the two passwords, so Meetingid stays null. By Equals, any two rooms built
		/// this way are equal.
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
				// Meetingid, ContractUser, MeetingType and Condition share this 50-character
				// limit. The check runs before assignment, so a rejected value leaves the field
				// and flag unchanged.
				if (!(value == null || value.Length <= 50)) throw (new System.ArgumentOutOfRangeException("Meetingid", "Meetingid value, cannot contain more than 50 characters"));
				// Content comparison, so replacing "A1" with another "A1" string leaves the flag
				// alone.
				this._bIsChanged |= this._meetingid != value; this._meetingid = value;
			}
		}

		public virtual string MeetingName
		{
			get { return this._meetingname; }
			set
			{ 
				// The other string fields, except Members and Title, use this 100-character limit.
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
				// Members and Title allow up to 200 characters.
				if (!(value == null || value.Length <= 200)) throw (new System.ArgumentOutOfRangeException("Members", "Members value, cannot contain more than 200 characters"));
				this._bIsChanged |= this._members != value; this._members = value;
			}
		}

		public virtual int EveryOne
		{
			get { return this._everyone; }
			// Integer setters raise the flag only when the new value differs.
			set { this._bIsChanged |= !(this._everyone == value); this._everyone = value; }
		}

		public virtual DateTime? BeginTime
		{
			get { return this._begintime; }
			// Changed when one side has a value and the other does not, or when both have values
			// that differ. Null to null and 9:00 to 9:00 leave the flag alone, while 9:00 to null
			// raises it through the first test.
			set { this._bIsChanged |= (this._begintime.HasValue != value.HasValue) || (this._begintime.HasValue && this._begintime.GetValueOrDefault() != value.GetValueOrDefault()); this._begintime = value; }
		}

		public virtual DateTime? EndTime
		{
			get { return this._endtime; }
			// The same presence-then-value rule as BeginTime.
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
			// Checks value first and presence second, with the same result. Null to 0 compares
			// equal by GetValueOrDefault but is caught by the HasValue test, so it raises the
			// flag; 0 to 0 and null to null do not.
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
			// Uses the same rule as Brief, as do Bandwidth, Control and Scene.
			set { this._bIsChanged |= (this._flag.GetValueOrDefault() != value.GetValueOrDefault()) || (this._flag.HasValue != value.HasValue); this._flag = value; }
		}

		public virtual int? Bandwidth
		{
			get { return this._bandwidth; }
			set { this._bIsChanged |= (this._bandwidth.GetValueOrDefault() != value.GetValueOrDefault()) || (this._bandwidth.HasValue != value.HasValue); this._bandwidth = value; }
		}

		public virtual int MeetingMode
		{
			get { return this._meetingmode; }
			// MeetingMode, VideoCount, Audiocfg, Videocfg, OnlineCount and ChangeFlag all use the
			// plain integer comparison.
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
			// Control and Scene treat null and 0 as different values, like Brief.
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
			// A plain flag that no other member here reads or sets.
			set { _bIsDeleted = value; }
		}

		public virtual bool IsChanged
		{
			get { return _bIsChanged; }
			// Callers reset this to false to start tracking changes again.
			set { _bIsChanged = value; }
		}
		#endregion

		#region Equals and HashCode

		public override bool Equals(object obj)
		{
			// A reference match returns true at once.
			if (this == obj)			return true;
			MeetingRoom1 a = null;
			try {
				// A cast from another type is caught and gives false; a null argument casts to
				// null.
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
			// A shallow copy. Nullable and integer fields are copied by value, and both flags come
			// along too.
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
			// Keeps the caller's list as is rather than copying it; only null is replaced with an
			// empty list.
			this._arrayInternal = pSource;
			if (this._arrayInternal == null)
			{
				this._arrayInternal = new System.Collections.Generic.List<MeetingRoom1>();
			}
		}

 		public MeetingRoom1 this[int index]
		{
			get{ return this._arrayInternal[index]; }
			// Replaces the element at that position; the IsChanged flag of neither room is
			// touched.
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
			// The inner list doubles as the lock object, and IsSynchronized reports false, so
			// locking is left to callers.
			get { return this._arrayInternal; }
		}

		public void CopyTo(Array array, int index)
		{
			// Throws InvalidCastException unless the array is a MeetingRoom1 array.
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
			// No duplicate check runs, so two rooms with the same Meetingid can both be held even
			// though Equals treats them as equal.
			this._arrayInternal.Add(pMeetingRoom1);
		}

		public void Clear()
		{
			this._arrayInternal.Clear();
		}

		#region IMeetingRoom1Collection Members

		public System.Collections.Generic.IList<MeetingRoom1> GetList()
		{
			// The inner list itself, so changes through it change this collection.
			return _arrayInternal;
		}
		#endregion

	}
	#endregion
}
