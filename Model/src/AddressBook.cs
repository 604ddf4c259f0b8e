/*
 * Defines the address book contact model and a list-backed collection of contacts. Every setter
 * compares the old and new value and ORs the difference into a dirty flag. String setters first
 * throw when the value passes a length limit, so a rejected value never reaches the field.
 * Equality and hashing depend on Id alone. The collection forwards each call to one inner list,
 * which may be a list the caller supplied.
 */
using System;

namespace Model
{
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
		/// <summary>
		/// A plain flag read and written only through IsDeleted; no other member here changes it.
		/// </summary>
		protected bool _bIsDeleted;
		/// <summary>
		/// Dirty flag. Setters only ever raise it, so once true it stays true until a caller writes
		/// false through IsChanged.
		/// </summary>
		protected bool _bIsChanged;
		#endregion

		#region Constructors
		public AddressBook()
		{}
		/// <summary>
		/// Constructors write the fields directly, so they skip the length checks and leave
		/// IsChanged false. The three-argument form below leaves every other string null.
		/// </summary>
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
			// Assigning the same Id leaves the flag as it was; assigning 7 over 5 raises it.
			set { this._bIsChanged |= !(this._id == value); this._id = value; }
		}

		public virtual string Name
		{
			get { return this._name; }
			set
			{ 
				// Null passes the check. A 101-character name throws before anything is stored, so
				// the field and IsChanged keep their old values. Email, Company, Telephone,
				// Mobile, Address and Notes use the same 100-character rule.
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("Name", "Name value, cannot contain more than 100 characters"));
				// String != compares content, so assigning an equal string held in a different
				// instance does not mark the object changed. Null to "" does count as a change.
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
				// This field's limit is 30 characters, lower than the others.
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
				// This field's limit is 50 characters.
				if (!(value == null || value.Length <= 50)) throw (new System.ArgumentOutOfRangeException("ContractUser", "ContractUser value, cannot contain more than 50 characters"));
				this._bIsChanged |= this._contractuser != value; this._contractuser = value;
			}
		}

		public virtual bool IsDeleted
		{ 
			get { return _bIsDeleted; }
			// Setting this has no effect on IsChanged.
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
			// The first check is by reference. After that, a cast from another type lands in the
			// catch and gives false, and a null argument casts to null and fails the a != null
			// test.
			if (this == obj)			return true;
			AddressBook a = null;
			try {
				a = (AddressBook)obj;
			} 
			catch (Exception) {
				return false;
			}
			// Only Id is compared, so two new objects both still at Id 0 are equal even when every
			// other field differs.
			return (a != null) && this._id == a.Id;
		}

		public override int GetHashCode()
		{
			int result = 57;
			// Int32.GetHashCode returns the value itself, so Id 5 gives 27 * 57 * 5 = 7695, and Id
			// 0 gives 0.
			result = 27 * result * this._id.GetHashCode();
			return result;
		}

		#endregion

		#region ICloneable Members

		public virtual object Clone()
		{
			// A shallow copy of every field, with IsChanged and IsDeleted included.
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
			// The given list is kept as is, not copied, so changes made through either reference
			// appear in both. A null argument gets a new empty list.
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
			// The inner list serves as the lock object. IsSynchronized reports false, so any
			// locking is left to callers.
			get { return this._arrayInternal; }
		}

		public void CopyTo(Array array, int index)
		{
			// The cast throws InvalidCastException when the target array is not an AddressBook
			// array.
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
			// Adds without any check, so duplicates, including nulls, are kept.
			this._arrayInternal.Add(pAddressBook);
		}

		public void Clear()
		{
			this._arrayInternal.Clear();
		}

		#region IAddressBookCollection Members

		public System.Collections.Generic.IList<AddressBook> GetList()
		{
			// Returns the inner list itself rather than a copy, so changes to it change this
			// collection.
			return _arrayInternal;
		}
		#endregion
	}
	#endregion
}
