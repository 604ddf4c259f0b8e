/*
 * Holds one pairing of two integer keys as a serializable record, plus a list wrapper for sets of
 * such pairings. Setters raise a shared change flag whenever a key actually changes, and the flag
 * stays raised until it is reset through IsChanged. No field has a range rule, so any int is
 * accepted. Equality and hashing depend only on Id, and the collection shares its backing list
 * with its source and with callers of GetList.
 */
using System;

namespace Model 
{
	/// <summary>
	/// Summary description for UserGroup.
	/// </summary>
	[Serializable]
	public class UserGroup : ICloneable,IUserGroup
	{

		#region Member Variables
		protected int _id;
		protected int _groupid;
		protected int _contractid;
		protected bool _bIsDeleted = false;
		protected bool _bIsChanged = false;
		#endregion

		#region Constructors
		public UserGroup() {}

		/// <summary>
		/// Leaves Id at 0, so pairings built here compare equal to each other until Id is set.
		/// IsChanged stays false because fields are written directly.
		/// </summary>
		public UserGroup(
			int pGroupid,
			int pContractid)
		{
			this._groupid = pGroupid;
			this._contractid = pContractid;

		}

		public UserGroup(int pId)
		{
			this._id = pId;
		}
		#endregion

		#region Public Properties
		
		public virtual int Id
		{
			get { return _id;  }
			set {
				// Example: setting Id from 0 to 12 raises the flag, and setting 12 again changes
				// nothing.
				_bIsChanged |= (_id != value); _id = value;
			}
		}

		public virtual int Groupid
		{
			get { return _groupid;  }
			set {
				_bIsChanged |= (_groupid != value); _groupid = value;
			}
		}

		public virtual int Contractid
		{
			get { return _contractid;  }
			set {
				// Any int passes, and only a change from the stored value sets the flag.
				_bIsChanged |= (_contractid != value); _contractid = value;
			}
		}

		public virtual bool IsDeleted
		{
			get { return _bIsDeleted; }
			// Has no effect on IsChanged or on equality.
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
			UserGroup tmpUserGroup = null;
			try
			{
				// Null casts to null and fails the check below; objects of another type throw and
				// yield false.
				tmpUserGroup = (UserGroup)obj;
			}
			catch (Exception) {return false;}

			if (tmpUserGroup == null)
				return false;
			else
				return (this.Id == tmpUserGroup.Id);
		}
		public override int GetHashCode()
		{
			int hash = 57; 
			hash = 27 * hash * this._id.GetHashCode();
			// Equals 1539 * Id; for example, Id 12 gives 18468.
			return hash;
		}

		public virtual object Clone()
		{
			// Shallow copy that includes Id and both flags.
			return this.MemberwiseClone();
		}
		#endregion

	}

    /// <summary>
    /// Summary description for UserGroupCollection.
    /// </summary>
    [Serializable]
    public class UserGroupCollection : IUserGroupCollection
    {
        #region Member Variables
        private System.Collections.Generic.IList<UserGroup> _arrayInternal;
        #endregion

        #region Constructors

        #region UserGroupCollection
        public UserGroupCollection()
        {
            _arrayInternal = new System.Collections.Generic.List<UserGroup>();
        }
        #endregion

        #region UserGroupCollection
        public UserGroupCollection(System.Collections.Generic.IList<UserGroup> pSource)
        {
            // Uses the given list itself; null falls back to a new empty List.
            _arrayInternal = pSource;
            if(_arrayInternal == null)
            {
                _arrayInternal = new System.Collections.Generic.List<UserGroup>();
            }
        }
        #endregion
        #endregion

        #region Public Members

        #region Public Properties

        /// <summary>
        /// Indexer to UserGroupCollection
        /// </summary>
        public UserGroup this[int index]
        {
            get { return this._arrayInternal[index]; }
            // Writes through to the shared backing list.
            set { this._arrayInternal[index] = value; }
        }
        #endregion

        #region Public Methods

        #region Interface-based methods

        #region ICollection Members

        /// <summary>
        /// Number of UserGroupCollection elements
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

        #region IList<UserGroup> SyncRoot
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
        /// Copy UserGroupCollection to array
        /// </summary>
        /// <param name="array">Destination array</param>
        /// <param name="index">Start index</param>
        public void CopyTo(Array array, int index)
        {
            // Requires an array compatible with UserGroup[]; any other type throws
            // InvalidCastException.
            this._arrayInternal.CopyTo((UserGroup[])array, index);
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
        /// Add single UserGroup to collection
        /// </summary>
        /// <param name="pUserGroup"></param>
        public void Add(UserGroup pUserGroup)
        {
            // Appends without checking for null or duplicates.
            this._arrayInternal.Add(pUserGroup);
        }
        #endregion
        #region Clear
        /// <summary>
        /// Clear UserGroupCollection
        /// </summary>
        public void Clear()
        {
            this._arrayInternal.Clear();
        }
        #endregion

        #region GetList
        public System.Collections.Generic.IList<UserGroup> GetList()
        {
            // Live backing list, so callers can change the collection through it.
            return this._arrayInternal;
        }
        #endregion

        #endregion

        #endregion
    }
}
