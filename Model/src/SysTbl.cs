/*
 * Holds one entry of text with an integer value as a serializable record, plus a list wrapper for
 * a set of entries. Setters compare old and new values and raise a shared change flag on any
 * difference, and the flag stays raised until IsChanged is reset. Explain is limited to 50
 * characters and is checked before it is stored. Equality and hashing use only Id, and the
 * collection reads and writes the same list it was given or created.
 */
using System;

namespace Model 
{
	/// <summary>
	/// Summary description for SysTbl.
	/// </summary>
	[Serializable]
	public class SysTbl : ICloneable,ISysTbl
	{

		#region Member Variables
		protected int _id;
		protected string _explain;
		protected int _content;
		protected bool _bIsDeleted = false;
		protected bool _bIsChanged = false;
		#endregion

		#region Constructors
		public SysTbl() {}

		/// <summary>
		/// Sets Id too, so objects built here carry their key. Fields bypass the setters, so the
		/// Explain limit is not checked and IsChanged stays false.
		/// </summary>
		public SysTbl(
			int pId,
			string pExplain,
			int pContent)
		{
			this._id = pId;
			this._explain = pExplain;
			this._content = pContent;

		}

		public SysTbl(int pId)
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

		public virtual string Explain
		{
			get { return _explain;  }
			set
			{
				// Null passes; 50 characters pass and 51 throw, leaving the field and the flag
				// unchanged.
				if (null != value && value.Length > 50)
					throw new ArgumentOutOfRangeException("Explain", "Explain value, cannot contain more than 50 characters");
				_bIsChanged |= (_explain != value); _explain = value;
			}
		}

		public virtual int Content
		{
			get { return _content;  }
			set {
				// Any int is accepted, and a real change raises the flag.
				_bIsChanged |= (_content != value); _content = value;
			}
		}

		public virtual bool IsDeleted
		{
			get { return _bIsDeleted; }
			// Independent of the change flag and of equality.
			set { _bIsDeleted = value; }
		}

		public virtual bool IsChanged
		{
			get { return _bIsChanged; }
			// Setting false is the only way to lower the flag; setters can only raise it.
			set { _bIsChanged = value; }

		}

		#endregion

		#region Methods
		//Equals
		public override bool Equals(object obj)
		{
			if (this == obj) return true;
			SysTbl tmpSysTbl = null;
			try
			{
				// Null yields null here and is rejected below; a non-SysTbl throws and the catch
				// returns false.
				tmpSysTbl = (SysTbl)obj;
			}
			catch (Exception) {return false;}

			if (tmpSysTbl == null)
				return false;
			else
				return (this.Id == tmpSysTbl.Id);
		}
		public override int GetHashCode()
		{
			int hash = 57; 
			// For Id 4 the hash is 27 * 57 * 4 = 6156, and Id 0 hashes to 0.
			hash = 27 * hash * this._id.GetHashCode();
			return hash;
		}

		public virtual object Clone()
		{
			// Shallow copy; both flags are carried over with the other fields.
			return this.MemberwiseClone();
		}
		#endregion

	}

    /// <summary>
    /// Summary description for SysTblCollection.
    /// </summary>
    [Serializable]
    public class SysTblCollection : ISysTblCollection
    {
        #region Member Variables
        private System.Collections.Generic.IList<SysTbl> _arrayInternal;
        #endregion

        #region Constructors

        #region SysTblCollection
        public SysTblCollection()
        {
            _arrayInternal = new System.Collections.Generic.List<SysTbl>();
        }
        #endregion

        #region SysTblCollection
        public SysTblCollection(System.Collections.Generic.IList<SysTbl> pSource)
        {
            // Keeps the caller's list reference; null means starting with a new empty List.
            _arrayInternal = pSource;
            if(_arrayInternal == null)
            {
                _arrayInternal = new System.Collections.Generic.List<SysTbl>();
            }
        }
        #endregion
        #endregion

        #region Public Members

        #region Public Properties

        /// <summary>
        /// Indexer to SysTblCollection
        /// </summary>
        public SysTbl this[int index]
        {
            get { return this._arrayInternal[index]; }
            // Out-of-range indexes throw from the underlying list.
            set { this._arrayInternal[index] = value; }
        }
        #endregion

        #region Public Methods

        #region Interface-based methods

        #region ICollection Members

        /// <summary>
        /// Number of SysTblCollection elements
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

        #region IList<SysTbl> SyncRoot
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
        /// Copy SysTblCollection to array
        /// </summary>
        /// <param name="array">Destination array</param>
        /// <param name="index">Start index</param>
        public void CopyTo(Array array, int index)
        {
            // The array must cast to SysTbl[]; other array types throw before anything is copied.
            this._arrayInternal.CopyTo((SysTbl[])array, index);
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
        /// Add single SysTbl to collection
        /// </summary>
        /// <param name="pSysTbl"></param>
        public void Add(SysTbl pSysTbl)
        {
            this._arrayInternal.Add(pSysTbl);
        }
        #endregion
        #region Clear
        /// <summary>
        /// Clear SysTblCollection
        /// </summary>
        public void Clear()
        {
            this._arrayInternal.Clear();
        }
        #endregion

        #region GetList
        public System.Collections.Generic.IList<SysTbl> GetList()
        {
            // Live list, not a copy.
            return this._arrayInternal;
        }
        #endregion

        #endregion

        #endregion
    }
}
