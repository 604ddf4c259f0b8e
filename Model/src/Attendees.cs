/*
 * Defines the meeting attendee model, linked to a meeting and a contact by integer ids, and a
 * list-backed collection of attendees. Setters raise a dirty flag whenever a value actually
 * changes. String setters reject values over 100 characters before storing anything. Equality and
 * hashing depend on Id alone, and the collection forwards each call to one inner list.
 */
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
		/// <summary>
		/// Dirty flag that setters only raise; it is cleared only by writing false through
		/// IsChanged.
		/// </summary>
		protected bool _bIsChanged;
		#endregion

		#region Constructors
		public Attendees()
		{}
		/// <summary>
		/// Fields are written directly, so no length check runs and IsChanged stays false. The
		/// overload below differs only in leaving Telephone null.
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
		/// Only Id is set; the other integer fields stay 0 and the strings stay null.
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
			// Integer setters raise the flag only when the value differs. Meetingid, Contactid,
			// AttendeeType and Type below follow the same rule.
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
				// Null is allowed. Name, Email and Telephone each throw past 100 characters,
				// before the field or the flag is touched.
				if (!(value == null || value.Length <= 100)) throw (new System.ArgumentOutOfRangeException("Name", "Name value, cannot contain more than 100 characters"));
				// Content comparison, so writing an equal string leaves the flag unchanged.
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
			// A reference match returns true at once. A cast from another type is caught and gives
			// false, and a null argument fails the a != null test.
			if (this == obj)			return true;
			Attendees a = null;
			try {
				a = (Attendees)obj;
			} 
			catch (Exception) {
				return false;
			}
			// Attendees with equal Id are equal whatever meeting or contact they point at.
			return (a != null) && this._id == a.Id;
		}

		public override int GetHashCode()
		{
			int result = 57;
			// Id 12 gives 27 * 57 * 12 = 18468; all objects with Id 0 hash to 0.
			result = 27 * result * this._id.GetHashCode();
			return result;
		}

		#endregion

		#region ICloneable Members

		public virtual object Clone()
		{
			// A shallow copy that also carries over the IsChanged and IsDeleted flags.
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
			// Wraps the caller's list without copying it; a null argument gets a new empty list.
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
			get { return this._arrayInternal; }
		}

		public void CopyTo(Array array, int index)
		{
			// Throws InvalidCastException when the array is not an Attendees array.
			this._arrayInternal.CopyTo((Attendees[])array, index);
		}

		#endregion

		#region IEnumerable Members

		public System.Collections.IEnumerator GetEnumerator()
		{
			return this._arrayInternal.GetEnumerator();
		}

		#endregion

		public void Add(Attendees pAttendees)
		{
			this._arrayInternal.Add(pAttendees);
		}

		public void Clear()
		{
			this._arrayInternal.Clear();
		}

		#region IAttendeesCollection Members

		public System.Collections.Generic.IList<Attendees> GetList()
		{
			// The inner list itself, shared with this collection.
			return _arrayInternal;
		}
		#endregion

	}
	#endregion
}
