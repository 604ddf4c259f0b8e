using System;

namespace Model
{
	/// <summary>
	/// Strongly-typed entity class of type MeetingRoom.
	/// MeetingRoom table maintains meeting informations.
	/// </summary>
	[Serializable]
	public class MeetingRoom : ICloneable, IMeetingRoom
	{
		/// <summary>
		/// The int? fields can hold no value, which is distinct from 0. The plain int fields read 0
		/// until they are set.
		/// </summary>
		protected int _meetingid;
		protected string _meetingname;
		protected string _chairmanpwd;
		protected string _meetingpwd;
		protected string _chairman;
		protected string _members;
		protected int? _everyone;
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

		/// <summary>
		/// Neither flag takes part in Equals or GetHashCode. Every constructor leaves both false.
		/// </summary>
		protected bool _bIsDeleted;
		protected bool _bIsChanged;

		/// <summary>
		/// Initializes a new instance of the MeetingRoom class.
		/// </summary>
		public MeetingRoom()
		{
		}

		/// <summary>
		/// Initializes a new instance of the MeetingRoom class.
		/// </summary>
		/// <param name="pMeetingid">Meetingid</param>
		/// <param name="pMeetingName">MeetingName</param>
		/// <param name="pChairManPwd">ChairManPwd</param>
		/// <param name="pMeetingPwd">MeetingPwd</param>
		/// <param name="pChairMan">ChairMan</param>
		/// <param name="pMembers">Members</param>
		/// <param name="pEveryOne">EveryOne</param>
		/// <param name="pBeginTime">BeginTime</param>
		/// <param name="pEndTime">EndTime</param>
		/// <param name="pTitle">Title</param>
		/// <param name="pBrief">Brief</param>
		/// <param name="pFunctionList">FunctionList</param>
		/// <param name="pFlag">Flag</param>
		/// <param name="pBandwidth">Bandwidth</param>
		/// <param name="pMeetingMode">MeetingMode</param>
		/// <param name="pVideoCount">VideoCount</param>
		/// <param name="pAudiocfg">Audiocfg</param>
		/// <param name="pVideocfg">Videocfg</param>
		/// <param name="pOnlineCount">OnlineCount</param>
		/// <param name="pContractUser">ContractUser</param>
		/// <param name="pChangeFlag">ChangeFlag</param>
		/// <param name="pDepartment">Department</param>
		/// <param name="pMeetingType">MeetingType</param>
		/// <param name="pCondition">Condition</param>
		/// <param name="pControl">Control</param>
		/// <param name="pScene">Scene</param>
		/// <param name="pRoomPwd">RoomPwd</param>
		/// <param name="pAdminPwd">AdminPwd</param>
		/// <param name="pVisitorMeetingPwd">VisitorMeetingPwd</param>
		/// <param name="pVisitorPwd">VisitorPwd</param>
		public MeetingRoom(int pMeetingid, string pMeetingName, string pChairManPwd, string pMeetingPwd, string pChairMan, string pMembers, int? pEveryOne, DateTime? pBeginTime, DateTime? pEndTime, string pTitle, int? pBrief, string pFunctionList, int? pFlag, int? pBandwidth, int pMeetingMode, int pVideoCount, int pAudiocfg, int pVideocfg, int pOnlineCount, string pContractUser, int pChangeFlag, string pDepartment, string pMeetingType, string pCondition, int? pControl, int? pScene, string pRoomPwd, string pAdminPwd, string pVisitorMeetingPwd, string pVisitorPwd)
		{
			// Assigns all thirty fields directly, so none of the setter length limits apply and
			// IsChanged stays false. Many neighbouring parameters share the type string or int?,
			// so a swapped argument still compiles. The parameter order must match the field each
			// value is meant for.
			_meetingid = pMeetingid;
			_meetingname = pMeetingName;
			_chairmanpwd = pChairManPwd;
			_meetingpwd = pMeetingPwd;
			_chairman = pChairMan;
			_members = pMembers;
			_everyone = pEveryOne;
			_begintime = pBeginTime;
			_endtime = pEndTime;
			_title = pTitle;
			_brief = pBrief;
			_functionlist = pFunctionList;
			_flag = pFlag;
			_bandwidth = pBandwidth;
			_meetingmode = pMeetingMode;
			_videocount = pVideoCount;
			_audiocfg = pAudiocfg;
			_videocfg = pVideocfg;
			_onlinecount = pOnlineCount;
			_contractuser = pContractUser;
			_changeflag = pChangeFlag;
			_department = pDepartment;
			_meetingtype = pMeetingType;
			_condition = pCondition;
			_control = pControl;
			_scene = pScene;
			_roompwd = pRoomPwd;
			_adminpwd = pAdminPwd;
			_visitormeetingpwd = pVisitorMeetingPwd;
			_visitorpwd = pVisitorPwd;
		}

		/// <summary>
		/// Initializes a new instance of the MeetingRoom class.
		/// </summary>
		/// <param name="pMeetingid">Meetingid</param>
		/// <param name="pChairManPwd">ChairManPwd</param>
		/// <param name="pMeetingPwd">MeetingPwd</param>
		public MeetingRoom(int pMeetingid, string pChairManPwd, string pMeetingPwd)
		{
			// Sets only the key and two passwords. Every other string and every int? stays null,
			// and every plain int stays 0.
			_meetingid = pMeetingid;
			_chairmanpwd = pChairManPwd;
			_meetingpwd = pMeetingPwd;
		}

		/// <summary>
		/// Initializes a new instance of the MeetingRoom class.
		/// To be used for Primary Keys only.
		/// </summary>
		public MeetingRoom(int pMeetingid) 
		{
			// Only Meetingid is set, so this instance equals any MeetingRoom with the same
			// Meetingid and can stand in for it in Equals-based lookups.
			_meetingid = pMeetingid;
		}

		/// <summary>
		/// Meetingid property.
		/// </summary>
		public virtual int Meetingid
		{
			get { return _meetingid; }
			set
			{
				// Each setter raises IsChanged only when the value really differs, and no setter
				// lowers it. Callers clear it through IsChanged.
				_bIsChanged |= !(_meetingid == value);
				_meetingid = value;
			}
		}

		/// <summary>
		/// MeetingName property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">MeetingName, cannot contain more than 100 characters.</exception>
		public virtual string MeetingName
		{
			get { return _meetingname; }
			set
			{
				// The length check precedes the change test, so a rejected value leaves both the
				// field and the flag untouched. Null is allowed, and exactly 100 characters is
				// accepted.
				if (value != null && value.Length > 100) throw new ArgumentOutOfRangeException("MeetingName", "MeetingName value, cannot contain more than 100 characters");
				_bIsChanged |= !(_meetingname == value);
				_meetingname = value;
			}
		}

		/// <summary>
		/// ChairManPwd property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">ChairManPwd, cannot contain more than 100 characters.</exception>
		public virtual string ChairManPwd
		{
			get { return _chairmanpwd; }
			set
			{
				// Stored exactly as passed, with only the 100-character limit applied.
				if (value != null && value.Length > 100) throw new ArgumentOutOfRangeException("ChairManPwd", "ChairManPwd value, cannot contain more than 100 characters");
				_bIsChanged |= !(_chairmanpwd == value);
				_chairmanpwd = value;
			}
		}

		/// <summary>
		/// MeetingPwd property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">MeetingPwd, cannot contain more than 100 characters.</exception>
		public virtual string MeetingPwd
		{
			get { return _meetingpwd; }
			set
			{
				if (value != null && value.Length > 100) throw new ArgumentOutOfRangeException("MeetingPwd", "MeetingPwd value, cannot contain more than 100 characters");
				_bIsChanged |= !(_meetingpwd == value);
				_meetingpwd = value;
			}
		}

		/// <summary>
		/// ChairMan property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">ChairMan, cannot contain more than 100 characters.</exception>
		public virtual string ChairMan
		{
			get { return _chairman; }
			set
			{
				if (value != null && value.Length > 100) throw new ArgumentOutOfRangeException("ChairMan", "ChairMan value, cannot contain more than 100 characters");
				_bIsChanged |= !(_chairman == value);
				_chairman = value;
			}
		}

		/// <summary>
		/// Members property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">Members, cannot contain more than 200 characters.</exception>
		public virtual string Members
		{
			get { return _members; }
			set
			{
				// Members allows up to 200 characters, twice the limit of the name fields.
				if (value != null && value.Length > 200) throw new ArgumentOutOfRangeException("Members", "Members value, cannot contain more than 200 characters");
				_bIsChanged |= !(_members == value);
				_members = value;
			}
		}

		/// <summary>
		/// EveryOne property.
		/// </summary>
		public virtual int? EveryOne
		{
			get { return _everyone; }
			set
			{
				// int? equality treats two nulls as equal and null against any number as
				// different. Clearing a set value therefore marks the record changed, while
				// assigning null over null does not.
				_bIsChanged |= !(_everyone == value);
				_everyone = value;
			}
		}

		/// <summary>
		/// BeginTime property.
		/// </summary>
		public virtual DateTime? BeginTime
		{
			get { return _begintime; }
			set
			{
				// DateTime? equality compares ticks only and treats two nulls as equal. Nothing
				// here relates BeginTime to EndTime, so either may be null independently.
				_bIsChanged |= !(_begintime == value);
				_begintime = value;
			}
		}

		/// <summary>
		/// EndTime property.
		/// </summary>
		public virtual DateTime? EndTime
		{
			get { return _endtime; }
			set
			{
				_bIsChanged |= !(_endtime == value);
				_endtime = value;
			}
		}

		/// <summary>
		/// Title property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">Title, cannot contain more than 200 characters.</exception>
		public virtual string Title
		{
			get { return _title; }
			set
			{
				// Title shares the 200-character limit of Members.
				if (value != null && value.Length > 200) throw new ArgumentOutOfRangeException("Title", "Title value, cannot contain more than 200 characters");
				_bIsChanged |= !(_title == value);
				_title = value;
			}
		}

		/// <summary>
		/// Brief property.
		/// </summary>
		public virtual int? Brief
		{
			get { return _brief; }
			set
			{
				_bIsChanged |= !(_brief == value);
				_brief = value;
			}
		}

		/// <summary>
		/// FunctionList property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">FunctionList, cannot contain more than 100 characters.</exception>
		public virtual string FunctionList
		{
			get { return _functionlist; }
			set
			{
				if (value != null && value.Length > 100) throw new ArgumentOutOfRangeException("FunctionList", "FunctionList value, cannot contain more than 100 characters");
				_bIsChanged |= !(_functionlist == value);
				_functionlist = value;
			}
		}

		/// <summary>
		/// Flag property.
		/// </summary>
		public virtual int? Flag
		{
			get { return _flag; }
			set
			{
				_bIsChanged |= !(_flag == value);
				_flag = value;
			}
		}

		/// <summary>
		/// Bandwidth property.
		/// </summary>
		public virtual int? Bandwidth
		{
			get { return _bandwidth; }
			set
			{
				_bIsChanged |= !(_bandwidth == value);
				_bandwidth = value;
			}
		}

		/// <summary>
		/// MeetingMode property.
		/// </summary>
		public virtual int MeetingMode
		{
			get { return _meetingmode; }
			set
			{
				_bIsChanged |= !(_meetingmode == value);
				_meetingmode = value;
			}
		}

		/// <summary>
		/// VideoCount property.
		/// </summary>
		public virtual int VideoCount
		{
			get { return _videocount; }
			set
			{
				_bIsChanged |= !(_videocount == value);
				_videocount = value;
			}
		}

		/// <summary>
		/// Audiocfg property.
		/// </summary>
		public virtual int Audiocfg
		{
			get { return _audiocfg; }
			set
			{
				_bIsChanged |= !(_audiocfg == value);
				_audiocfg = value;
			}
		}

		/// <summary>
		/// Videocfg property.
		/// </summary>
		public virtual int Videocfg
		{
			get { return _videocfg; }
			set
			{
				_bIsChanged |= !(_videocfg == value);
				_videocfg = value;
			}
		}

		/// <summary>
		/// OnlineCount property.
		/// </summary>
		public virtual int OnlineCount
		{
			get { return _onlinecount; }
			set
			{
				_bIsChanged |= !(_onlinecount == value);
				_onlinecount = value;
			}
		}

		/// <summary>
		/// ContractUser property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">ContractUser, cannot contain more than 50 characters.</exception>
		public virtual string ContractUser
		{
			get { return _contractuser; }
			set
			{
				// ContractUser, MeetingType and Condition are limited to 50 characters, half the
				// limit of the name fields.
				if (value != null && value.Length > 50) throw new ArgumentOutOfRangeException("ContractUser", "ContractUser value, cannot contain more than 50 characters");
				_bIsChanged |= !(_contractuser == value);
				_contractuser = value;
			}
		}

		/// <summary>
		/// ChangeFlag property.
		/// </summary>
		public virtual int ChangeFlag
		{
			get { return _changeflag; }
			set
			{
				_bIsChanged |= !(_changeflag == value);
				_changeflag = value;
			}
		}

		/// <summary>
		/// Department property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">Department, cannot contain more than 100 characters.</exception>
		public virtual string Department
		{
			get { return _department; }
			set
			{
				if (value != null && value.Length > 100) throw new ArgumentOutOfRangeException("Department", "Department value, cannot contain more than 100 characters");
				_bIsChanged |= !(_department == value);
				_department = value;
			}
		}

		/// <summary>
		/// MeetingType property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">MeetingType, cannot contain more than 50 characters.</exception>
		public virtual string MeetingType
		{
			get { return _meetingtype; }
			set
			{
				if (value != null && value.Length > 50) throw new ArgumentOutOfRangeException("MeetingType", "MeetingType value, cannot contain more than 50 characters");
				_bIsChanged |= !(_meetingtype == value);
				_meetingtype = value;
			}
		}

		/// <summary>
		/// Condition property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">Condition, cannot contain more than 50 characters.</exception>
		public virtual string Condition
		{
			get { return _condition; }
			set
			{
				if (value != null && value.Length > 50) throw new ArgumentOutOfRangeException("Condition", "Condition value, cannot contain more than 50 characters");
				_bIsChanged |= !(_condition == value);
				_condition = value;
			}
		}

		/// <summary>
		/// Control property.
		/// </summary>
		public virtual int? Control
		{
			get { return _control; }
			set
			{
				_bIsChanged |= !(_control == value);
				_control = value;
			}
		}

		/// <summary>
		/// Scene property.
		/// </summary>
		public virtual int? Scene
		{
			get { return _scene; }
			set
			{
				_bIsChanged |= !(_scene == value);
				_scene = value;
			}
		}

		/// <summary>
		/// RoomPwd property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">RoomPwd, cannot contain more than 100 characters.</exception>
		public virtual string RoomPwd
		{
			get { return _roompwd; }
			set
			{
				// RoomPwd, AdminPwd, VisitorMeetingPwd and VisitorPwd follow the same
				// 100-character rule as ChairManPwd and MeetingPwd.
				if (value != null && value.Length > 100) throw new ArgumentOutOfRangeException("RoomPwd", "RoomPwd value, cannot contain more than 100 characters");
				_bIsChanged |= !(_roompwd == value);
				_roompwd = value;
			}
		}

		/// <summary>
		/// AdminPwd property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">AdminPwd, cannot contain more than 100 characters.</exception>
		public virtual string AdminPwd
		{
			get { return _adminpwd; }
			set
			{
				if (value != null && value.Length > 100) throw new ArgumentOutOfRangeException("AdminPwd", "AdminPwd value, cannot contain more than 100 characters");
				_bIsChanged |= !(_adminpwd == value);
				_adminpwd = value;
			}
		}

		/// <summary>
		/// VisitorMeetingPwd property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">VisitorMeetingPwd, cannot contain more than 100 characters.</exception>
		public virtual string VisitorMeetingPwd
		{
			get { return _visitormeetingpwd; }
			set
			{
				if (value != null && value.Length > 100) throw new ArgumentOutOfRangeException("VisitorMeetingPwd", "VisitorMeetingPwd value, cannot contain more than 100 characters");
				_bIsChanged |= !(_visitormeetingpwd == value);
				_visitormeetingpwd = value;
			}
		}

		/// <summary>
		/// VisitorPwd property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">VisitorPwd, cannot contain more than 100 characters.</exception>
		public virtual string VisitorPwd
		{
			get { return _visitorpwd; }
			set
			{
				if (value != null && value.Length > 100) throw new ArgumentOutOfRangeException("VisitorPwd", "VisitorPwd value, cannot contain more than 100 characters");
				_bIsChanged |= !(_visitorpwd == value);
				_visitorpwd = value;
			}
		}

		/// <summary>
		/// Gets or sets whether this instance is marked as deleted.
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return _bIsDeleted; }
			set { _bIsDeleted = value; }
		}

		/// <summary>
		/// Gets whether this instance has changed
		/// </summary>
		public virtual bool IsChanged
		{
			get { return _bIsChanged; }
			set { _bIsChanged = value; }
		}

		override public bool Equals(Object obj)
		{
			// Equality looks at Meetingid only, so two rooms with different names or passwords but
			// the same Meetingid are equal. A null obj returns false, and an object of another
			// type fails the cast and returns false.
			if (this == obj) return true;

			MeetingRoom toCompare = null;
			try
			{
				toCompare = (MeetingRoom)obj;
			}
			catch (Exception)
			{
				return false;
			}

			if (toCompare == null) return false;
			if (this._meetingid != toCompare.Meetingid) return false;
			return true;
		}

		public override int GetHashCode()
		{
			int hash = 57;
			// 27 * 57 = 1539, so Meetingid 5 gives 7695. In the default unchecked context the
			// product wraps for large ids: 1,400,000 gives 2,154,600,000, which wraps to
			// -2,140,367,296.
			hash = 27 * hash * this._meetingid.GetHashCode();
			return hash;
		}

		#region ICloneable Members

		public virtual object Clone()
		{
			// The shallow copy shares the string instances and keeps both flags. Setters replace
			// strings rather than alter them, so changing one record leaves the other as it was.
			return MemberwiseClone();
		}

		#endregion
	}
}
