/*
 * Holds mail server settings as a serializable record with change tracking, plus a list wrapper
 * for sets of them. Setters mark the object changed only when the new value differs from the
 * stored one, and the mark persists until a caller sets IsChanged back. Text setters enforce
 * per-field limits: 100 characters for the server and the address, 50 for the user name and the
 * password. Equality and hashing use only Id, and the collection shares its backing list with
 * whoever supplied it or asks for it.
 */
using System;

namespace Model 
{
	/// <summary>
	/// Summary description for MailServer.
	/// </summary>
	[Serializable]
	public class MailServer : ICloneable,IMailServer
	{

		#region Member Variables
		protected int _id;
		protected string _smtpserver;
		protected string _username;
		protected string _mailaddress;
		protected string _password;
		protected bool _bIsDeleted = false;
		/// <summary>
		/// Raised by property setters on a real change and lowered only through the IsChanged
		/// setter.
		/// </summary>
		protected bool _bIsChanged = false;
		#endregion

		#region Constructors
		public MailServer() {}

		/// <summary>
		/// Writes fields directly, including Id, so the setter limits are not checked and IsChanged
		/// starts false.
		/// </summary>
		public MailServer(
			int pId,
			string pSmtpServer,
			string pUserName,
			string pMailAddress,
			string pPassword)
		{
			this._id = pId;
			this._smtpserver = pSmtpServer;
			this._username = pUserName;
			this._mailaddress = pMailAddress;
			this._password = pPassword;

		}

		public MailServer(int pId)
		{
			this._id = pId;
		}
		#endregion

		#region Public Properties
		
		public virtual int Id
		{
			get { return _id;  }
			set {
				_bIsChanged |= (_id != value); _id = value;
			}
		}

		public virtual string SmtpServer
		{
			get { return _smtpserver;  }
			set
			{
				if (null != value && value.Length > 100)
					throw new ArgumentOutOfRangeException("SmtpServer", "SmtpServer value, cannot contain more than 100 characters");
				_bIsChanged |= (_smtpserver != value); _smtpserver = value;
			}
		}

		public virtual string UserName
		{
			get { return _username;  }
			set
			{
				// Lower limit than the 100 used for SmtpServer and MailAddress: a 51-character
				// user name throws and leaves the old value and the flag untouched.
				if (null != value && value.Length > 50)
					throw new ArgumentOutOfRangeException("UserName", "UserName value, cannot contain more than 50 characters");
				_bIsChanged |= (_username != value); _username = value;
			}
		}

		public virtual string MailAddress
		{
			get { return _mailaddress;  }
			set
			{
				if (null != value && value.Length > 100)
					throw new ArgumentOutOfRangeException("MailAddress", "MailAddress value, cannot contain more than 100 characters");
				_bIsChanged |= (_mailaddress != value); _mailaddress = value;
			}
		}

		public virtual string Password
		{
			get { return _password;  }
			set
			{
				// Same 50-character limit; null is allowed and counts as a change when it replaces
				// a non-null value.
				if (null != value && value.Length > 50)
					throw new ArgumentOutOfRangeException("Password", "Password value, cannot contain more than 50 characters");
				_bIsChanged |= (_password != value); _password = value;
			}
		}

		public virtual bool IsDeleted
		{
			get { return _bIsDeleted; }
			// Plain flag with no effect on IsChanged, Equals or hashing.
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
			if (this == obj) return true;
			MailServer tmpMailServer = null;
			try
			{
				// A null argument casts to null and falls through to the null check; a
				// non-MailServer throws and is answered with false.
				tmpMailServer = (MailServer)obj;
			}
			catch (Exception) {return false;}

			if (tmpMailServer == null)
				return false;
			else
				return (this.Id == tmpMailServer.Id);
		}
		public override int GetHashCode()
		{
			int hash = 57; 
			// Equal Ids give equal hashes, which matches Equals; for example, Id 3 hashes to 4617.
			hash = 27 * hash * this._id.GetHashCode();
			return hash;
		}

		public virtual object Clone()
		{
			// The copy keeps the same Id, so the clone compares equal to its source.
			return this.MemberwiseClone();
		}
		#endregion

	}

    /// <summary>
    /// Summary description for MailServerCollection.
    /// </summary>
    [Serializable]
    public class MailServerCollection : IMailServerCollection
    {
        #region Member Variables
        /// <summary>
        /// Backing store shared with the constructor argument and with callers of GetList.
        /// </summary>
        private System.Collections.Generic.IList<MailServer> _arrayInternal;
        #endregion

        #region Constructors

        #region MailServerCollection
        public MailServerCollection()
        {
            _arrayInternal = new System.Collections.Generic.List<MailServer>();
        }
        #endregion

        #region MailServerCollection
        public MailServerCollection(System.Collections.Generic.IList<MailServer> pSource)
        {
            // No copy is made; a null source gets a fresh empty List instead.
            _arrayInternal = pSource;
            if(_arrayInternal == null)
            {
                _arrayInternal = new System.Collections.Generic.List<MailServer>();
            }
        }
        #endregion
        #endregion

        #region Public Members

        #region Public Properties

        /// <summary>
        /// Indexer to MailServerCollection
        /// </summary>
        public MailServer this[int index]
        {
            get { return this._arrayInternal[index]; }
            set { this._arrayInternal[index] = value; }
        }
        #endregion

        #region Public Methods

        #region Interface-based methods

        #region ICollection Members

        /// <summary>
        /// Number of MailServerCollection elements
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
            get { return false; }
        }
        #endregion

        #region IList<MailServer> SyncRoot
        /// <summary>
        /// Syncronization root
        /// </summary>
        public object SyncRoot
        {
            // The same object that GetList returns.
            get { return this._arrayInternal; }
        }
        #endregion

        #region CopyTo
        /// <summary>
        /// Copy MailServerCollection to array
        /// </summary>
        /// <param name="array">Destination array</param>
        /// <param name="index">Start index</param>
        public void CopyTo(Array array, int index)
        {
            // Arrays that are not MailServer[] fail at the cast; a too-small array or a bad index
            // fails inside the list's own CopyTo.
            this._arrayInternal.CopyTo((MailServer[])array, index);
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
            return this._arrayInternal.GetEnumerator();
        }

        #endregion

        #endregion

        #region Add
        /// <summary>
        /// Add single MailServer to collection
        /// </summary>
        /// <param name="pMailServer"></param>
        public void Add(MailServer pMailServer)
        {
            this._arrayInternal.Add(pMailServer);
        }
        #endregion
        #region Clear
        /// <summary>
        /// Clear MailServerCollection
        /// </summary>
        public void Clear()
        {
            this._arrayInternal.Clear();
        }
        #endregion

        #region GetList
        public System.Collections.Generic.IList<MailServer> GetList()
        {
            // Live list, so mutations through it show up in Count, the indexer and enumeration.
            return this._arrayInternal;
        }
        #endregion

        #endregion

        #endregion
    }
}
