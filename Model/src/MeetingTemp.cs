/*
 * Holds a meeting template as a serializable record with many optional fields, plus a list wrapper
 * for groups of templates. Nullable ints and times let a field be absent, and their setters use
 * lifted comparison: null to null is no change, while null to a value is. Each setter ORs a
 * difference test into one shared change flag, which stays raised until a caller clears it through
 * IsChanged. Text setters throw when a value is over its limit of 50, 100 or 200 characters,
 * depending on the field, and they throw before storing anything. Equality and hashing use only
 * Tempid, and the collection shares its backing list rather than copying it.
 */
using System;

namespace Model 
{
	/// <summary>
	/// Summary description for MeetingTemp.
	/// </summary>
	[Serializable]
	public class MeetingTemp : ICloneable,IMeetingTemp
	{

		#region Member Variables
		/// <summary>
		/// Sole key for Equals and GetHashCode; assigned only by the single-argument constructor or
		/// the Tempid setter.
		/// </summary>
		protected int _tempid;
		protected string _meetingname;
		protected string _chairmanpwd;
		protected string _meetingpwd;
		protected string _chairman;
		protected string _members;
		/// <summary>
		/// Nullable, so a missing value can be stored, and the matching setter treats null and a
		/// number as different.
		/// </summary>
		protected int? _everyone;
		protected DateTime? _begintime;
		protected DateTime? _endtime;
		protected int? _brief;
		protected string _functionlist;
		protected int? _bandwidth;
		/// <summary>
		/// Unlike the nullable fields around them, these three ints default to 0 when unset.
		/// </summary>
		protected int _videocount;
		protected int _audiocfg;
		protected int _videocfg;
		protected string _contractuser;
		protected string _department;
		protected string _meetingtype;
		protected int? _control;
		protected int? _scene;
		protected string _roompwd;
		protected string _adminpwd;
		protected string _visitormeetingpwd;
		protected string _visitorpwd;
		protected DateTime? _addtime;
		protected bool _bIsDeleted = false;
		/// <summary>
		/// Shared by every setter; reading it tells whether any field changed since construction or
		/// since the flag was last reset.
		/// </summary>
		protected bool _bIsChanged = false;
		#endregion

		#region Constructors
		public MeetingTemp() {}

		/// <summary>
		/// Fills every field except Tempid, which stays 0, so templates built here compare equal to
		/// each other and hash alike until Tempid is set. Fields are written directly, so no length
		/// limit is checked and IsChanged stays false.
		/// </summary>
		public MeetingTemp(
			string pMeetingName,
			string pChairManPwd,
			string pMeetingPwd,
			string pChairMan,
			string pMembers,
			int? pEveryOne,
			DateTime? pBeginTime,
			DateTime? pEndTime,
			int? pBrief,
			string pFunctionList,
			int? pBandwidth,
			int pVideoCount,
			int pAudiocfg,
			int pVideocfg,
			string pContractUser,
			string pDepartment,
			string pMeetingType,
			int? pControl,
			int? pScene,
			string pRoomPwd,
			string pAdminPwd,
			string pVisitorMeetingPwd,
			string pVisitorPwd,
			DateTime? pAddTime)
		{
			this._meetingname = pMeetingName;
			this._chairmanpwd = pChairManPwd;
			this._meetingpwd = pMeetingPwd;
			this._chairman = pChairMan;
			this._members = pMembers;
			this._everyone = pEveryOne;
			this._begintime = pBeginTime;
			this._endtime = pEndTime;
			this._brief = pBrief;
			this._functionlist = pFunctionList;
			this._bandwidth = pBandwidth;
			this._videocount = pVideoCount;
			this._audiocfg = pAudiocfg;
			this._videocfg = pVideocfg;
			this._contractuser = pContractUser;
			this._department = pDepartment;
			this._meetingtype = pMeetingType;
			this._control = pControl;
			this._scene = pScene;
			this._roompwd = pRoomPwd;
			this._adminpwd = pAdminPwd;
			this._visitormeetingpwd = pVisitorMeetingPwd;
			this._visitorpwd = pVisitorPwd;
			this._addtime = pAddTime;

		}

		public MeetingTemp(int pTempid)
		{
			this._tempid = pTempid;
		}
		#endregion

		#region Public Properties
		
		public virtual int Tempid
		{
			get { return _tempid;  }
			set {
				_bIsChanged |= (_tempid != value); _tempid = value;
			}
		}

		public virtual string MeetingName
		{
			get { return _meetingname;  }
			set
			{
				// The check runs before assignment, so a rejected 101-character name leaves both
				// the stored name and the flag unchanged.
				if (null != value && value.Length > 100)
					throw new ArgumentOutOfRangeException("MeetingName", "MeetingName value, cannot contain more than 100 characters");
				_bIsChanged |= (_meetingname != value); _meetingname = value;
			}
		}

		public virtual string ChairManPwd
		{
			get { return _chairmanpwd;  }
			set
			{
				if (null != value && value.Length > 100)
					throw new ArgumentOutOfRangeException("ChairManPwd", "ChairManPwd value, cannot contain more than 100 characters");
				_bIsChanged |= (_chairmanpwd != value); _chairmanpwd = value;
			}
		}

		public virtual string MeetingPwd
		{
			get { return _meetingpwd;  }
			set
			{
				if (null != value && value.Length > 100)
					throw new ArgumentOutOfRangeException("MeetingPwd", "MeetingPwd value, cannot contain more than 100 characters");
				_bIsChanged |= (_meetingpwd != value); _meetingpwd = value;
			}
		}

		public virtual string ChairMan
		{
			get { return _chairman;  }
			set
			{
				if (null != value && value.Length > 100)
					throw new ArgumentOutOfRangeException("ChairMan", "ChairMan value, cannot contain more than 100 characters");
				_bIsChanged |= (_chairman != value); _chairman = value;
			}
		}

		public virtual string Members
		{
			get { return _members;  }
			set
			{
				// Members allows twice the usual limit: 200 characters pass and 201 throw.
				if (null != value && value.Length > 200)
					throw new ArgumentOutOfRangeException("Members", "Members value, cannot contain more than 200 characters");
				_bIsChanged |= (_members != value); _members = value;
			}
		}

		public virtual int? EveryOne
		{
			get { return _everyone;  }
			set
			{
				// Lifted comparison on int?: setting null over null leaves the flag alone, while
				// setting 1 over null raises it.
				_bIsChanged |= (_everyone != value); _everyone = value;
			}
		}

		public virtual DateTime? BeginTime
		{
			get { return _begintime;  }
			set
			{
				// Two times compare equal only when both are null or both hold the same DateTime
				// value, so replacing null with any time marks a change.
				_bIsChanged |= (_begintime != value); _begintime = value;
			}
		}

		public virtual DateTime? EndTime
		{
			get { return _endtime;  }
			set
			{
				// No ordering against BeginTime is checked here, so any end time is stored as
				// given.
				_bIsChanged |= (_endtime != value); _endtime = value;
			}
		}

		public virtual int? Brief
		{
			get { return _brief;  }
			set
			{
				_bIsChanged |= (_brief != value); _brief = value;
			}
		}

		public virtual string FunctionList
		{
			get { return _functionlist;  }
			set
			{
				if (null != value && value.Length > 100)
					throw new ArgumentOutOfRangeException("FunctionList", "FunctionList value, cannot contain more than 100 characters");
				_bIsChanged |= (_functionlist != value); _functionlist = value;
			}
		}

		public virtual int? Bandwidth
		{
			get { return _bandwidth;  }
			set
			{
				_bIsChanged |= (_bandwidth != value); _bandwidth = value;
			}
		}

		public virtual int VideoCount
		{
			get { return _videocount;  }
			set {
				// Plain int comparison; no range is enforced, so negative counts are stored as
				// given.
				_bIsChanged |= (_videocount != value); _videocount = value;
			}
		}

		public virtual int Audiocfg
		{
			get { return _audiocfg;  }
			set {
				_bIsChanged |= (_audiocfg != value); _audiocfg = value;
			}
		}

		public virtual int Videocfg
		{
			get { return _videocfg;  }
			set {
				_bIsChanged |= (_videocfg != value); _videocfg = value;
			}
		}

		public virtual string ContractUser
		{
			get { return _contractuser;  }
			set
			{
				// One of the 50-character fields, like MeetingType; a 51-character value throws.
				if (null != value && value.Length > 50)
					throw new ArgumentOutOfRangeException("ContractUser", "ContractUser value, cannot contain more than 50 characters");
				_bIsChanged |= (_contractuser != value); _contractuser = value;
			}
		}

		public virtual string Department
		{
			get { return _department;  }
			set
			{
				if (null != value && value.Length > 100)
					throw new ArgumentOutOfRangeException("Department", "Department value, cannot contain more than 100 characters");
				_bIsChanged |= (_department != value); _department = value;
			}
		}

		public virtual string MeetingType
		{
			get { return _meetingtype;  }
			set
			{
				// 50-character limit, the same as ContractUser.
				if (null != value && value.Length > 50)
					throw new ArgumentOutOfRangeException("MeetingType", "MeetingType value, cannot contain more than 50 characters");
				_bIsChanged |= (_meetingtype != value); _meetingtype = value;
			}
		}

		public virtual int? Control
		{
			get { return _control;  }
			set
			{
				// Same lifted int? comparison as the other optional numbers.
				_bIsChanged |= (_control != value); _control = value;
			}
		}

		public virtual int? Scene
		{
			get { return _scene;  }
			set
			{
				_bIsChanged |= (_scene != value); _scene = value;
			}
		}

		public virtual string RoomPwd
		{
			get { return _roompwd;  }
			set
			{
				// The password-named fields here all share the 100-character limit and are stored
				// as given.
				if (null != value && value.Length > 100)
					throw new ArgumentOutOfRangeException("RoomPwd", "RoomPwd value, cannot contain more than 100 characters");
				_bIsChanged |= (_roompwd != value); _roompwd = value;
			}
		}

		public virtual string AdminPwd
		{
			get { return _adminpwd;  }
			set
			{
				if (null != value && value.Length > 100)
					throw new ArgumentOutOfRangeException("AdminPwd", "AdminPwd value, cannot contain more than 100 characters");
				_bIsChanged |= (_adminpwd != value); _adminpwd = value;
			}
		}

		public virtual string VisitorMeetingPwd
		{
			get { return _visitormeetingpwd;  }
			set
			{
				if (null != value && value.Length > 100)
					throw new ArgumentOutOfRangeException("VisitorMeetingPwd", "VisitorMeetingPwd value, cannot contain more than 100 characters");
				_bIsChanged |= (_visitormeetingpwd != value); _visitormeetingpwd = value;
			}
		}

		public virtual string VisitorPwd
		{
			get { return _visitorpwd;  }
			set
			{
				if (null != value && value.Length > 100)
					throw new ArgumentOutOfRangeException("VisitorPwd", "VisitorPwd value, cannot contain more than 100 characters");
				_bIsChanged |= (_visitorpwd != value); _visitorpwd = value;
			}
		}

		public virtual DateTime? AddTime
		{
			get { return _addtime;  }
			set
			{
				// Like the other optional times, null is a valid stored value.
				_bIsChanged |= (_addtime != value); _addtime = value;
			}
		}

		public virtual bool IsDeleted
		{
			get { return _bIsDeleted; }
			// Does not touch IsChanged or affect equality.
			set { _bIsDeleted = value; }
		}

		public virtual bool IsChanged
		{
			get { return _bIsChanged; }
			// Setting false is the only way to lower the flag after a change.
			set { _bIsChanged = value; }

		}

		#endregion

		#region Methods
		//Equals
		public override bool Equals(object obj)
		{
			if (this == obj) return true;
			MeetingTemp tmpMeetingTemp = null;
			try
			{
				// Null casts to null and returns false below; other types throw inside the try and
				// also return false.
				tmpMeetingTemp = (MeetingTemp)obj;
			}
			catch (Exception) {return false;}

			if (tmpMeetingTemp == null)
				return false;
			else
				return (this.Tempid == tmpMeetingTemp.Tempid);
		}
		public override int GetHashCode()
		{
			int hash = 57; 
			// Example: Tempid 7 gives 27 * 57 * 7 = 10773, and Tempid 0 gives 0.
			hash = 27 * hash * this._tempid.GetHashCode();
			return hash;
		}

		public virtual object Clone()
		{
			// Shallow copy of every field, including both flags; nullable fields are values, and
			// strings are shared immutable references.
			return this.MemberwiseClone();
		}
		#endregion

	}

    /// <summary>
    /// Summary description for MeetingTempCollection.
    /// </summary>
    [Serializable]
    public class MeetingTempCollection : IMeetingTempCollection
    {
        #region Member Variables
        /// <summary>
        /// Backing store; every member forwards to it.
        /// </summary>
        private System.Collections.Generic.IList<MeetingTemp> _arrayInternal;
        #endregion

        #region Constructors

        #region MeetingTempCollection
        public MeetingTempCollection()
        {
            _arrayInternal = new System.Collections.Generic.List<MeetingTemp>();
        }
        #endregion

        #region MeetingTempCollection
        public MeetingTempCollection(System.Collections.Generic.IList<MeetingTemp> pSource)
        {
            // Shares the caller's list; only a null source causes a new empty List.
            _arrayInternal = pSource;
            if(_arrayInternal == null)
            {
                _arrayInternal = new System.Collections.Generic.List<MeetingTemp>();
            }
        }
        #endregion
        #endregion

        #region Public Members

        #region Public Properties

        /// <summary>
        /// Indexer to MeetingTempCollection
        /// </summary>
        public MeetingTemp this[int index]
        {
            get { return this._arrayInternal[index]; }
            // Replaces the item at an existing position; indexes outside the list throw from the
            // list itself.
            set { this._arrayInternal[index] = value; }
        }
        #endregion

        #region Public Methods

        #region Interface-based methods

        #region ICollection Members

        /// <summary>
        /// Number of MeetingTempCollection elements
        /// </summary>
        public int Count
        {
            get { return this._arrayInternal.Count; }
        }

        #region IsSynchronized
        /// <summary>
        /// Is it synchronized
        /// </summary>
        public bool IsSynchronized
        {
            // Constant false; callers that need thread safety must lock SyncRoot themselves.
            get { return false; }
        }
        #endregion

        #region IList<MeetingTemp> SyncRoot
        /// <summary>
        /// Syncronization root
        /// </summary>
        public object SyncRoot
        {
            get { return this._arrayInternal; }
        }
        #endregion

        #region CopyTo
        /// <summary>
        /// Copy MeetingTempCollection to array
        /// </summary>
        /// <param name="array">Destination array</param>
        /// <param name="index">Start index</param>
        public void CopyTo(Array array, int index)
        {
            // Needs an array that casts to MeetingTemp[]; otherwise the cast throws before
            // anything is copied.
            this._arrayInternal.CopyTo((MeetingTemp[])array, index);
        }
        #endregion

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Get Enumerator
        /// </summary>
        /// <returns></returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Returns the list's enumerator typed as non-generic, so elements arrive as object.
            return this._arrayInternal.GetEnumerator();
        }

        #endregion

        #endregion

        #region Add
        /// <summary>
        /// Add single MeetingTemp to collection
        /// </summary>
        /// <param name="pMeetingTemp"></param>
        public void Add(MeetingTemp pMeetingTemp)
        {
            // No duplicate or null check; the item is appended as it is.
            this._arrayInternal.Add(pMeetingTemp);
        }
        #endregion
        #region Clear
        /// <summary>
        /// Clear MeetingTempCollection
        /// </summary>
        public void Clear()
        {
            this._arrayInternal.Clear();
        }
        #endregion

        #region GetList
        public System.Collections.Generic.IList<MeetingTemp> GetList()
        {
            // Hands out the live backing list.
            return this._arrayInternal;
        }
        #endregion

        #endregion

        #endregion
    }
}
