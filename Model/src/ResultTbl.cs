/*
 * Holds one item row tied to a VoteId, keyed by Itemid. Each row has a name of up to 50
 * characters, a count, and a color of up to 10 characters. Setters raise a sticky IsChanged flag
 * on a differing value, and string setters throw before assigning a value that is too long.
 * Equality and hashing use only Itemid, and Clone makes a shallow copy.
 */
namespace Model {
	using System;

	[Serializable()]
	public class ResultTbl : System.ICloneable, IResultTbl {

		protected int _itemid;

		protected int _voteid;

		protected string _itemname;

		protected int _itemcount;

		protected string _color;

		protected bool _bIsDeleted;

		protected bool _bIsChanged;

		public ResultTbl() {
		}

		/// <summary>
		/// Fields are assigned directly, so the length caps on ItemName and Color are not applied
		/// and IsChanged starts false.
		/// </summary>
		public ResultTbl(int pVoteId, string pItemName, int pItemcount, string pColor) {
			this._voteid = pVoteId;
			this._itemname = pItemName;
			this._itemcount = pItemcount;
			this._color = pColor;
		}

		/// <summary>
		/// Same as the four-argument form but leaves Color null.
		/// </summary>
		public ResultTbl(int pVoteId, string pItemName, int pItemcount) {
			this._voteid = pVoteId;
			this._itemname = pItemName;
			this._itemcount = pItemcount;
		}

		public ResultTbl(int pItemid) {
			this._itemid = pItemid;
		}

		public virtual int Itemid {
			get {
				return this._itemid;
			}
			set {
				// == binds tighter than |, so this is changed | (old != new). For example, Itemid
				// 4 set to 4 leaves the flag, while 4 set to 7 raises it.
				this._bIsChanged = this._bIsChanged | (this._itemid == value) == false;
				this._itemid = value;
			}
		}

		public virtual int VoteId {
			get {
				return this._voteid;
			}
			set {
				this._bIsChanged = this._bIsChanged | (this._voteid == value) == false;
				this._voteid = value;
			}
		}

		public virtual string ItemName {
			get {
				return this._itemname;
			}
			set {
				if ((value != null)) {
					if ((50 < value.Length)) {
						throw new System.ArgumentOutOfRangeException("ItemName", "ItemName value, cannot contain more than 50 characters");
					}
				}
				this._bIsChanged = this._bIsChanged | (this._itemname != value);
				this._itemname = value;
			}
		}

		public virtual int Itemcount {
			get {
				return this._itemcount;
			}
			set {
				// Setting Itemcount to the same number keeps IsChanged as it was, so repeated
				// identical updates are not recorded as edits.
				this._bIsChanged = this._bIsChanged | (this._itemcount == value) == false;
				this._itemcount = value;
			}
		}

		public virtual string Color {
			get {
				return this._color;
			}
			set {
				if ((value != null)) {
					// Color is capped at 10 characters; an 11-character value throws and leaves
					// the old color and the flag untouched.
					if ((10 < value.Length)) {
						throw new System.ArgumentOutOfRangeException("Color", "Color value, cannot contain more than 10 characters");
					}
				}
				this._bIsChanged = this._bIsChanged | (this._color != value);
				this._color = value;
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
			ResultTbl tmp = null;
			try {
				// Another type fails this cast and returns false; a null obj casts without error
				// and is rejected next.
				tmp = (ResultTbl)obj;
			} catch (System.Exception) {
				return false;
			}
			if ((tmp == null)) {
				return false;
			}
			if ((this._itemid != tmp.Itemid)) {
				return false;
			}
			return true;
		}

		public override int GetHashCode() {
			int hash = 57;
			// Itemid 1 hashes to 1539. Since Equals compares only Itemid, equal objects always
			// share a hash.
			hash = (27 * hash * this._itemid.GetHashCode());
			return hash;
		}

		public virtual object Clone() {
			return this.MemberwiseClone();
		}
	}
}
