/*
 * Holds one attendee entry of a template as a serializable record, plus a list wrapper for groups
 * of such records. Every property setter compares the incoming value with the stored one and ORs
 * the result into a shared change flag. IsChanged therefore becomes true on the first real change
 * and stays true until a caller resets it. String setters reject text over 100 characters before
 * touching any state. Equality and hashing depend only on the identifier, and the collection
 * exposes its backing list directly, so callers share that list rather than a copy.
 */
using System;

namespace Model 
{
	/// <summary>
	/// Summary description for AttendeesTemplate.
	/// </summary>
	[Serializable]
	public class AttendeesTemplate : ICloneable,IAttendeesTemplate
	{

		#region Member Variables
		/// <summary>
		/// Identity used by Equals and GetHashCode; it stays 0 unless the single-argument
		/// constructor or the Id setter assigns it.
		/// </summary>
		protected int _id;
		protected int _templateid;
		protected int _contactid;
		protected string _name;
		protected string _email;
		protected string _telephone;
		protected int _attendeetype;
		/// <summary>
		/// Changed only through IsDeleted; no other setter touches it, and it does not raise the
		/// change flag.
		/// </summary>
		protected bool _bIsDeleted = false;
		/// <summary>
		/// Sticky dirty flag: setters only ever OR true into it, so reassigning an original value
		/// does not clear it.
		/// </summary>
		protected bool _bIsChanged = false;
		#endregion

		#region Constructors
		public AttendeesTemplate() {}

		/// <summary>
		/// Assigns fields directly rather than through properties, so no length check runs,
		/// IsChanged stays false and Id stays 0. For example, a 150-character name is accepted here
		/// but would throw if set through Name.
		/// </summary>
		public AttendeesTemplate(
			int pTemplateid,
			int pContactid,
			string pName,
			string pEmail,
			string pTelephone,
			int pAttendeeType)
		{
			this._templateid = pTemplateid;
			this._contactid = pContactid;
			this._name = pName;
			this._email = pEmail;
			this._telephone = pTelephone;
			this._attendeetype = pAttendeeType;

		}

		/// <summary>
		/// Same as the fuller constructor without the telephone, which is left null.
		/// </summary>
		public AttendeesTemplate(
			int pTemplateid,
			int pContactid,
			string pName,
			string pEmail,
			int pAttendeeType)
		{
			this._templateid = pTemplateid;
			this._contactid = pContactid;
			this._name = pName;
			this._email = pEmail;
			this._attendeetype = pAttendeeType;

		}

		public AttendeesTemplate(int pId)
		{
			this._id = pId;
		}
		#endregion

		#region Public Properties
		
		public virtual int Id
		{
			get { return _id;  }
			set {
				// Example: an Id of 5 set to 5 leaves the flag as it was, while setting it to 6
				// turns the flag true.
				_bIsChanged |= (_id != value); _id = value;
			}
		}

		public virtual int Templateid
		{
			get { return _templateid;  }
			set {
				_bIsChanged |= (_templateid != value); _templateid = value;
			}
		}

		public virtual int Contactid
		{
			get { return _contactid;  }
			set {
				_bIsChanged |= (_contactid != value); _contactid = value;
			}
		}

		public virtual string Name
		{
			get { return _name;  }
			set
			{
				// Null passes the check and exactly 100 characters is accepted, while 101 throws
				// before the flag or the field changes, so the object stays as it was.
				if (null != value && value.Length > 100)
					throw new ArgumentOutOfRangeException("Name", "Name value, cannot contain more than 100 characters");
				// String inequality compares text, not references, so assigning an equal copy of
				// the current name does not mark the object changed.
				_bIsChanged |= (_name != value); _name = value;
			}
		}

		public virtual string Email
		{
			get { return _email;  }
			set
			{
				if (null != value && value.Length > 100)
					throw new ArgumentOutOfRangeException("Email", "Email value, cannot contain more than 100 characters");
				_bIsChanged |= (_email != value); _email = value;
			}
		}

		public virtual string Telephone
		{
			get { return _telephone;  }
			set
			{
				if (null != value && value.Length > 100)
					throw new ArgumentOutOfRangeException("Telephone", "Telephone value, cannot contain more than 100 characters");
				_bIsChanged |= (_telephone != value); _telephone = value;
			}
		}

		public virtual int AttendeeType
		{
			get { return _attendeetype;  }
			set {
				_bIsChanged |= (_attendeetype != value); _attendeetype = value;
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

		#region Methods
		//Equals
		public override bool Equals(object obj)
		{
			// Reference comparison through object, so an instance equals itself before any cast is
			// tried.
			if (this == obj) return true;
			AttendeesTemplate tmpAttendeesTemplate = null;
			try
			{
				// Casting null succeeds and yields null, which is handled below; any other type
				// throws InvalidCastException, which the catch turns into false.
				tmpAttendeesTemplate = (AttendeesTemplate)obj;
			}
			catch (Exception) {return false;}

			if (tmpAttendeesTemplate == null)
				return false;
			else
				return (this.Id == tmpAttendeesTemplate.Id);
		}
		public override int GetHashCode()
		{
			int hash = 57; 
			// Works out to 1539 times the Id (27 * 57). Id 0 gives 0 and Id 2 gives 3078, and with
			// unchecked arithmetic large Ids wrap around.
			hash = 27 * hash * this._id.GetHashCode();
			return hash;
		}

		public virtual object Clone()
		{
			// Shallow copy: every field, including both flags, is copied, and the string fields
			// refer to the same immutable strings.
			return this.MemberwiseClone();
		}
		#endregion

	}

    /// <summary>
    /// Summary description for AttendeesTemplateCollection.
    /// </summary>
    [Serializable]
    public class AttendeesTemplateCollection : IAttendeesTemplateCollection
    {
        #region Member Variables
        /// <summary>
        /// Either a new List or the exact list passed to the constructor; every member delegates to
        /// it.
        /// </summary>
        private System.Collections.Generic.IList<AttendeesTemplate> _arrayInternal;
        #endregion

        #region Constructors

        #region AttendeesTemplateCollection
        public AttendeesTemplateCollection()
        {
            _arrayInternal = new System.Collections.Generic.List<AttendeesTemplate>();
        }
        #endregion

        #region AttendeesTemplateCollection
        public AttendeesTemplateCollection(System.Collections.Generic.IList<AttendeesTemplate> pSource)
        {
            // Keeps the caller's list reference itself, so later changes through either side are
            // seen by both; a null source falls back to an empty List.
            _arrayInternal = pSource;
            if(_arrayInternal == null)
            {
                _arrayInternal = new System.Collections.Generic.List<AttendeesTemplate>();
            }
        }
        #endregion
        #endregion

        #region Public Members

        #region Public Properties

        /// <summary>
        /// Indexer to AttendeesTemplateCollection
        /// </summary>
        public AttendeesTemplate this[int index]
        {
            get { return this._arrayInternal[index]; }
            // Index range checks come from the underlying list.
            set { this._arrayInternal[index] = value; }
        }
        #endregion

        #region Public Methods

        #region Interface-based methods

        #region ICollection Members

        /// <summary>
        /// Number of AttendeesTemplateCollection elements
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
            // Always reports false, because the class adds no locking of its own.
            get { return false; }
        }
        #endregion

        #region IList<AttendeesTemplate> SyncRoot
        /// <summary>
        /// Syncronization root
        /// </summary>
        public object SyncRoot
        {
            // Hands out the backing list as the lock object, so code that locks on it and code
            // that uses GetList work on the same object.
            get { return this._arrayInternal; }
        }
        #endregion

        #region CopyTo
        /// <summary>
        /// Copy AttendeesTemplateCollection to array
        /// </summary>
        /// <param name="array">Destination array</param>
        /// <param name="index">Start index</param>
        public void CopyTo(Array array, int index)
        {
            // The cast needs an array whose runtime type converts to AttendeesTemplate[]; any
            // other array type throws InvalidCastException before anything is copied.
            this._arrayInternal.CopyTo((AttendeesTemplate[])array, index);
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
            // Non-generic enumerator over the backing list, so items come back typed as object.
            return this._arrayInternal.GetEnumerator();
        }

        #endregion

        #endregion

        #region Add
        /// <summary>
        /// Add single AttendeesTemplate to collection
        /// </summary>
        /// <param name="pAttendeesTemplate"></param>
        public void Add(AttendeesTemplate pAttendeesTemplate)
        {
            this._arrayInternal.Add(pAttendeesTemplate);
        }
        #endregion
        #region Clear
        /// <summary>
        /// Clear AttendeesTemplateCollection
        /// </summary>
        public void Clear()
        {
            this._arrayInternal.Clear();
        }
        #endregion

        #region GetList
        /// <summary>
        /// Returns the live backing list, not a copy, so adds or removes through it change this
        /// collection.
        /// </summary>
        public System.Collections.Generic.IList<AttendeesTemplate> GetList()
        {
            return this._arrayInternal;
        }
        #endregion

        #endregion

        #endregion
    }
}
