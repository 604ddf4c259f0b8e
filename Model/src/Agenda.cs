/*
 * Holds one agenda entry: an integer id, an optional meeting id and its text. Property setters
 * raise a sticky IsChanged flag when the new value differs from the stored one. Equality and
 * hashing look only at the id, and Clone makes a shallow copy that keeps both flags.
 */
namespace Model {
	using System;
	
	
	[Serializable()]
	public class Agenda : System.ICloneable, IAgenda {
		
		protected int _id;
		
		protected Nullable<int> _meetingid;
		
		protected string _agendacontent;
		
		protected bool _bIsDeleted;
		
		protected bool _bIsChanged;
		
		public Agenda() {
		}
		
		/// <summary>
		/// Fields are set directly, not through the setters, so the new instance starts with
		/// IsChanged false and Id 0.
		/// </summary>
		public Agenda(Nullable<int> pMeetingid, string pAgendaContent) {
			this._meetingid = pMeetingid;
			this._agendacontent = pAgendaContent;
		}
		
		public Agenda(int pId) {
			this._id = pId;
		}
		
		public virtual int Id {
			get {
				return this._id;
			}
			set {
				// Since == binds tighter than |, this reads changed | (old != new). The flag only
				// turns on here and stays on until IsChanged is assigned.
				this._bIsChanged = this._bIsChanged | (this._id == value) == false;
				this._id = value;
			}
		}
		
		public virtual Nullable<int> Meetingid {
			get {
				return this._meetingid;
			}
			set {
                // Null and 0 both give 0 from GetValueOrDefault, so the HasValue test is what
                // makes a change from null to 0 count as a change.
                this._bIsChanged = (this._bIsChanged || ((((this._meetingid.GetValueOrDefault() == value.GetValueOrDefault()) && (this._meetingid.HasValue == value.HasValue)) == false)));
				this._meetingid = value;
			}
		}
		
		public virtual string AgendaContent {
			get {
				return this._agendacontent;
			}
			set {
				if ((value != null)) {
					if ((((2147483647 / 2) < value.Length) 
								&& (2147483647 < value.Length))) {
						throw new System.ArgumentOutOfRangeException("AgendaContent", "AgendaContent value, cannot contain more than 2147483647 characters");
					}
				}
				this._bIsChanged = this._bIsChanged | (this._agendacontent != value);
				this._agendacontent = value;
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
			Agenda tmp = null;
			try {
				// Any other type fails the cast and yields false. A null obj casts without error
				// and is rejected by the null check below.
				tmp = ((Agenda)(obj));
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
			// In the default unchecked context, id 2 gives 57*27*2 = 3078, and id 0 always hashes
			// to 0.
			hash = (27 * hash * this._id.GetHashCode());
			return hash;
		}
		
		public virtual object Clone() {
			return this.MemberwiseClone();
		}
	}
}
