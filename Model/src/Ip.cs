/*
 * Holds an Ip record with a string meeting id and a member value, each capped at 50 characters,
 * keyed by an integer Id. Setters raise a sticky IsChanged flag when a value differs. String
 * setters throw before assigning a value that is too long. Equality and hashing use only Id, and
 * Clone makes a shallow copy.
 */
namespace Model {
	using System;
	
	
	[Serializable()]
	public class Ip : System.ICloneable, IIp {
		
		protected string _meetingid;
		
		protected string _ipmember;
		
		protected int _id;
		
		protected bool _bIsDeleted;
		
		protected bool _bIsChanged;
		
		public Ip() {
		}
		
		/// <summary>
		/// Assigns the fields directly, so the 50-character limits in the setters are not applied
		/// here and IsChanged starts false.
		/// </summary>
		public Ip(string pMeetingid, string pIpMember) {
			this._meetingid = pMeetingid;
			this._ipmember = pIpMember;
		}
		
		public Ip(int pId) {
			this._id = pId;
		}
		
		public virtual string Meetingid {
			get {
				return this._meetingid;
			}
			set {
				if ((value != null)) {
					// Throws before anything is assigned, so a 51-character value leaves the field
					// and IsChanged as they were; null passes and is stored.
					if ((50 < value.Length)) {
						throw new System.ArgumentOutOfRangeException("Meetingid", "Meetingid value, cannot contain more than 50 characters");
					}
				}
				// String != compares contents, so assigning an equal string does not mark the
				// entry changed.
				this._bIsChanged = this._bIsChanged | (this._meetingid != value);
				this._meetingid = value;
			}
		}
		
		public virtual string IpMember {
			get {
				return this._ipmember;
			}
			set {
				if ((value != null)) {
					if ((50 < value.Length)) {
						throw new System.ArgumentOutOfRangeException("IpMember", "IpMember value, cannot contain more than 50 characters");
					}
				}
				this._bIsChanged = this._bIsChanged | (this._ipmember != value);
				this._ipmember = value;
			}
		}

		public virtual int Id {
			get {
				return this._id;
			}
			set {
				// == binds tighter than |, so only a different Id raises the flag, and nothing
				// here lowers it.
				this._bIsChanged = this._bIsChanged | (this._id == value) == false;
				this._id = value;
			}
		}

		public virtual bool IsDeleted {
			get {
				return this._bIsDeleted;
			}
			set {
				this._bIsDeleted = value;
			}
		}
		
		public virtual bool IsChanged {
			get {
				return this._bIsChanged;
			}
			set {
				this._bIsChanged = value;
			}
		}
		
		public override bool Equals(object obj) {
			if ((this == obj)) {
				return true;
			}
			Ip tmp = null;
			try {
				tmp = ((Ip)(obj));
			}
			catch (System.Exception) {
				return false;
			}
			if ((tmp == null)) {
				return false;
			}
			if ((this._id != tmp.Id)) {
				return false;
			}
			return true;
		}
		
		public override int GetHashCode() {
			int hash = 57;
			// For example Id 3 hashes to 1539*3 = 4617; equal ids always give equal hashes,
			// matching Equals.
			hash = (27 * hash * this._id.GetHashCode());
			return hash;
		}
		
		public virtual object Clone() {
			return this.MemberwiseClone();
		}
	}
}
