/*
 * Holds a meeting template record keyed by Templateid, with length-capped text fields, plain and
 * nullable integers, and nullable begin and end times. The caps are 100 characters for name,
 * chairman and function list, 200 for members, and 50 for contract user, type and condition. Every
 * setter except IsDeleted and IsChanged compares the new value with the stored one and raises the
 * sticky IsChanged flag on a difference. String setters reject a value that is too long before
 * changing anything. Equality and hashing use only Templateid, and Clone gives a shallow copy.
 */
namespace Model {
	using System;
	
	
	[Serializable()]
	public class MeetingTemplate : System.ICloneable, IMeetingTemplate {
		
		protected int _templateid;
		
		protected string _meetingname;
		
		protected string _chairman;
		
		protected string _members;
		
		protected Nullable<int> _everyone;
		
		protected Nullable<System.DateTime> _begintime;
		
		protected Nullable<System.DateTime> _endtime;
		
		protected Nullable<int> _brief;
		
		protected string _functionlist;
		
		protected Nullable<int> _flag;
		
		protected Nullable<int> _bandwidth;
		
		protected int _meetingmode;
		
		protected int _videocount;
		
		protected int _audiocfg;
		
		protected int _videocfg;
		
		protected string _contractuser;
		
		protected string _meetingtype;
		
		protected string _condition;
		
		protected Nullable<int> _control;
		
		protected Nullable<int> _scene;
		
		protected Nullable<int> _templatetype;
		
		protected bool _bIsDeleted;
		
		protected bool _bIsChanged;
		
		public MeetingTemplate() {
		}
		
		/// <summary>
		/// Copies all twenty arguments straight into the fields. The length caps are not checked,
		/// IsChanged stays false and Templateid stays 0.
		/// </summary>
		public MeetingTemplate(string pMeetingName, string pChairMan, string pMembers, Nullable<int> pEveryOne, Nullable<System.DateTime> pBeginTime, Nullable<System.DateTime> pEndTime, Nullable<int> pBrief, string pFunctionList, Nullable<int> pFlag, Nullable<int> pBandwidth, int pMeetingMode, int pVideoCount, int pAudiocfg, int pVideocfg, string pContractUser, string pMeetingType, string pCondition, Nullable<int> pControl, Nullable<int> pScene, Nullable<int> pTemplateType) {
			this._meetingname = pMeetingName;
			this._chairman = pChairMan;
			this._members = pMembers;
			this._everyone = pEveryOne;
			this._begintime = pBeginTime;
			this._endtime = pEndTime;
			this._brief = pBrief;
			this._functionlist = pFunctionList;
			this._flag = pFlag;
			this._bandwidth = pBandwidth;
			this._meetingmode = pMeetingMode;
			this._videocount = pVideoCount;
			this._audiocfg = pAudiocfg;
			this._videocfg = pVideocfg;
			this._contractuser = pContractUser;
			this._meetingtype = pMeetingType;
			this._condition = pCondition;
			this._control = pControl;
			this._scene = pScene;
			this._templatetype = pTemplateType;
		}
		
		/// <summary>
		/// Sets only the key; everything else keeps its default: null strings and nullables, and 0
		/// for the plain ints.
		/// </summary>
		public MeetingTemplate(int pTemplateid) {
			this._templateid = pTemplateid;
		}
		
		public virtual int Templateid {
			get {
				return this._templateid;
			}
			set {
				// Parsed as changed | ((old == new) == false) because == binds tighter than |.
				// Setting 5 over 5 leaves the flag as it was; setting 5 over 6 raises it.
				this._bIsChanged = this._bIsChanged | (this._templateid == value) == false;
				this._templateid = value;
			}
		}
		
		public virtual string MeetingName {
			get {
				return this._meetingname;
			}
			set {
				if ((value != null)) {
					// A 101-character name throws ArgumentOutOfRangeException before assignment,
					// leaving the old name and the flag untouched. Null and exactly 100 characters
					// are accepted.
					if ((100 < value.Length)) {
						throw new System.ArgumentOutOfRangeException("MeetingName", "MeetingName value, cannot contain more than 100 characters");
					}
				}
				// Strings compare by content, so reassigning an equal name keeps IsChanged false
				// if it was false.
				this._bIsChanged = this._bIsChanged | (this._meetingname != value);
				this._meetingname = value;
			}
		}
		
		public virtual string ChairMan {
			get {
				return this._chairman;
			}
			set {
				if ((value != null)) {
					if ((100 < value.Length)) {
						throw new System.ArgumentOutOfRangeException("ChairMan", "ChairMan value, cannot contain more than 100 characters");
					}
				}
				this._bIsChanged = this._bIsChanged | (this._chairman != value);
				this._chairman = value;
			}
		}
		
		public virtual string Members {
			get {
				return this._members;
			}
			set {
				if ((value != null)) {
					// Members has the widest cap, 200 characters. The check is skipped for null,
					// which clears the field and counts as a change if a value was set.
					if ((200 < value.Length)) {
						throw new System.ArgumentOutOfRangeException("Members", "Members value, cannot contain more than 200 characters");
					}
				}
				this._bIsChanged = this._bIsChanged | (this._members != value);
				this._members = value;
			}
		}
		
		public virtual Nullable<int> EveryOne {
			get {
				return this._everyone;
			}
			set {
                // The value test alone would miss null versus 0, since both default to 0. The
                // HasValue test catches it, so 0 over null marks a change.
                this._bIsChanged = (this._bIsChanged || ((((this._everyone.GetValueOrDefault() == value.GetValueOrDefault()) && (this._everyone.HasValue == value.HasValue)) == false)));
				this._everyone = value;
			}
		}
		
		public virtual Nullable<System.DateTime> BeginTime {
			get {
				return this._begintime;
			}
			set {
                // The && stops when only one side has a value, and the || skips Value when both
                // are null, so .Value is read only when both hold a date. Reading it on null would
                // throw InvalidOperationException.
                this._bIsChanged = (this._bIsChanged || ((((this._begintime.HasValue == value.HasValue) && (this._begintime.HasValue == false || this._begintime.Value == value.Value)) == false)));
				this._begintime = value;
			}
		}
		
		public virtual Nullable<System.DateTime> EndTime {
			get {
				return this._endtime;
			}
			set {
                // Same null-safe comparison as BeginTime: null to a date, a date to null, or a
                // different date sets IsChanged; null to null and equal dates do not.
                this._bIsChanged = (this._bIsChanged || ((((this._endtime.HasValue == value.HasValue) && (this._endtime.HasValue == false || this._endtime.Value == value.Value)) == false)));
				this._endtime = value;
			}
		}
		
		public virtual Nullable<int> Brief {
			get {
				return this._brief;
			}
			set {
                this._bIsChanged = (this._bIsChanged || ((((this._brief.GetValueOrDefault() == value.GetValueOrDefault()) && (this._brief.HasValue == value.HasValue)) == false)));
				this._brief = value;
			}
		}
		
		public virtual string FunctionList {
			get {
				return this._functionlist;
			}
			set {
				if ((value != null)) {
					if ((100 < value.Length)) {
						throw new System.ArgumentOutOfRangeException("FunctionList", "FunctionList value, cannot contain more than 100 characters");
					}
				}
				this._bIsChanged = this._bIsChanged | (this._functionlist != value);
				this._functionlist = value;
			}
		}
		
		public virtual Nullable<int> Flag {
			get {
				return this._flag;
			}
			set {
                this._bIsChanged = (this._bIsChanged || ((((this._flag.GetValueOrDefault() == value.GetValueOrDefault()) && (this._flag.HasValue == value.HasValue)) == false)));
				this._flag = value;
			}
		}
		
		public virtual Nullable<int> Bandwidth {
			get {
				return this._bandwidth;
			}
			set {
                this._bIsChanged = (this._bIsChanged || ((((this._bandwidth.GetValueOrDefault() == value.GetValueOrDefault()) && (this._bandwidth.HasValue == value.HasValue)) == false)));
				this._bandwidth = value;
			}
		}
		
		public virtual int MeetingMode {
			get {
				return this._meetingmode;
			}
			set {
				// Plain int fields have no null state, so only a different number sets the flag;
				// setting 0 on a fresh template changes nothing.
				this._bIsChanged = this._bIsChanged | (this._meetingmode == value) == false;
				this._meetingmode = value;
			}
		}
		
		public virtual int VideoCount {
			get {
				return this._videocount;
			}
			set {
				this._bIsChanged = this._bIsChanged | (this._videocount == value) == false;
				this._videocount = value;
			}
		}
		
		public virtual int Audiocfg {
			get {
				return this._audiocfg;
			}
			set {
				this._bIsChanged = this._bIsChanged | (this._audiocfg == value) == false;
				this._audiocfg = value;
			}
		}
		
		public virtual int Videocfg {
			get {
				return this._videocfg;
			}
			set {
				this._bIsChanged = this._bIsChanged | (this._videocfg == value) == false;
				this._videocfg = value;
			}
		}
		
		public virtual string ContractUser {
			get {
				return this._contractuser;
			}
			set {
				if ((value != null)) {
					// The same 50-character cap applies here and to MeetingType and Condition.
					if ((50 < value.Length)) {
						throw new System.ArgumentOutOfRangeException("ContractUser", "ContractUser value, cannot contain more than 50 characters");
					}
				}
				this._bIsChanged = this._bIsChanged | (this._contractuser != value);
				this._contractuser = value;
			}
		}
		
		public virtual string MeetingType {
			get {
				return this._meetingtype;
			}
			set {
				if ((value != null)) {
					if ((50 < value.Length)) {
						throw new System.ArgumentOutOfRangeException("MeetingType", "MeetingType value, cannot contain more than 50 characters");
					}
				}
				this._bIsChanged = this._bIsChanged | (this._meetingtype != value);
				this._meetingtype = value;
			}
		}
		
		public virtual string Condition {
			get {
				return this._condition;
			}
			set {
				if ((value != null)) {
					if ((50 < value.Length)) {
						throw new System.ArgumentOutOfRangeException("Condition", "Condition value, cannot contain more than 50 characters");
					}
				}
				this._bIsChanged = this._bIsChanged | (this._condition != value);
				this._condition = value;
			}
		}
		
		public virtual Nullable<int> Control {
			get {
				return this._control;
			}
			set {
                this._bIsChanged = (this._bIsChanged || ((((this._control.GetValueOrDefault() == value.GetValueOrDefault()) && (this._control.HasValue == value.HasValue)) == false)));
				this._control = value;
			}
		}
		
		public virtual Nullable<int> Scene {
			get {
				return this._scene;
			}
			set {
                this._bIsChanged = (this._bIsChanged || ((((this._scene.GetValueOrDefault() == value.GetValueOrDefault()) && (this._scene.HasValue == value.HasValue)) == false)));
				this._scene = value;
			}
		}
		
		public virtual Nullable<int> TemplateType {
			get {
				return this._templatetype;
			}
			set {
                this._bIsChanged = (this._bIsChanged || ((((this._templatetype.GetValueOrDefault() == value.GetValueOrDefault()) && (this._templatetype.HasValue == value.HasValue)) == false)));
				this._templatetype = value;
			}
		}
		
		public virtual bool IsDeleted {
			get {
				return this._bIsDeleted;
			}
			set {
				// Marking a template deleted does not touch IsChanged, so a deleted template can
				// still report IsChanged false.
				this._bIsDeleted = value;
			}
		}
		
		public virtual bool IsChanged {
			get {
				return this._bIsChanged;
			}
			set {
				// Assigning false clears every earlier change in one step; no other setter lowers
				// the flag.
				this._bIsChanged = value;
			}
		}
		
		public override bool Equals(object obj) {
			if ((this == obj)) {
				return true;
			}
			MeetingTemplate tmp = null;
			try {
				// A failed cast from a different type returns false; null passes the cast and is
				// rejected just below.
				tmp = ((MeetingTemplate)(obj));
			}
			catch (System.Exception) {
				return false;
			}
			if ((tmp == null)) {
				return false;
			}
			if ((this._templateid != tmp.Templateid)) {
				return false;
			}
			return true;
		}
		
		public override int GetHashCode() {
			int hash = 57;
			// In the default unchecked context, Templateid 10 gives 1539*10 = 15390, and large ids
			// wrap around int without error.
			hash = (27 * hash * this._templateid.GetHashCode());
			return hash;
		}
		
		public virtual object Clone() {
			// Shallow copy: the clone shares the same strings and copies the value fields,
			// including IsChanged and IsDeleted.
			return this.MemberwiseClone();
		}
	}
}
