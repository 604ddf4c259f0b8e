/*
 * Holds an address entry with a timestamp and an integer flag as a serializable record, plus a
 * list wrapper for sets of routes. Setters raise a shared change flag only on an actual value
 * change, and the flag stays raised until it is reset through IsChanged. Only Ip has a length
 * rule, 50 characters. Equality and hashing rest on Id alone, and the collection works directly on
 * the list it was given or created.
 */
using System;

namespace Model 
{
	/// <summary>
	/// Summary description for Route.
	/// </summary>
	[Serializable]
	public class Route : ICloneable,IRoute
	{

		#region Member Variables
		protected int _id;
		protected string _ip;
		/// <summary>
		/// Non-nullable, so an unset time reads as default(DateTime) rather than null.
		/// </summary>
		protected DateTime _addtime;
		protected int _flag;
		protected bool _bIsDeleted = false;
		protected bool _bIsChanged = false;
		#endregion

		#region Constructors
		public Route() {}

		/// <summary>
		/// Does not assign Id, which stays 0. Fields are written directly, so the Ip limit is not
		/// checked and IsChanged stays false.
		/// </summary>
		public Route(
			string pIp,
			DateTime pAddTime,
			int pFlag)
		{
			this._ip = pIp;
			this._addtime = pAddTime;
			this._flag = pFlag;

		}

		public Route(int pId)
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

		public virtual string Ip
		{
			get { return _ip;  }
			set
			{
				// Null is allowed; 50 characters pass and 51 throw before any state changes.
				if (null != value && value.Length > 50)
					throw new ArgumentOutOfRangeException("Ip", "Ip value, cannot contain more than 50 characters");
				_bIsChanged |= (_ip != value); _ip = value;
			}
		}

		public virtual DateTime AddTime
		{
			get { return _addtime;  }
			set {
				// Compares DateTime values, so assigning the same instant again leaves the flag as
				// it was.
				_bIsChanged |= (_addtime != value); _addtime = value;
			}
		}

		public virtual int Flag
		{
			get { return _flag;  }
			set {
				// Example: setting Flag from 0 to 1 raises IsChanged, and setting it back to 0
				// leaves the flag raised.
				_bIsChanged |= (_flag != value); _flag = value;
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
			if (this == obj) return true;
			Route tmpRoute = null;
			try
			{
				// Non-Route arguments throw here and the catch answers false; null passes the cast
				// and is rejected below.
				tmpRoute = (Route)obj;
			}
			catch (Exception) {return false;}

			if (tmpRoute == null)
				return false;
			else
				return (this.Id == tmpRoute.Id);
		}
		public override int GetHashCode()
		{
			int hash = 57; 
			// The hash is 1539 times Id (27 * 57), so Id 1 gives 1539 and Id 0 gives 0, which
			// keeps equal Ids in the same bucket.
			hash = 27 * hash * this._id.GetHashCode();
			return hash;
		}

		public virtual object Clone()
		{
			// Shallow copy with the same Id, so the clone equals its source.
			return this.MemberwiseClone();
		}
		#endregion

	}

    /// <summary>
    /// Summary description for RouteCollection.
    /// </summary>
    [Serializable]
    public class RouteCollection : IRouteCollection
    {
        #region Member Variables
        private System.Collections.Generic.IList<Route> _arrayInternal;
        #endregion

        #region Constructors

        #region RouteCollection
        public RouteCollection()
        {
            _arrayInternal = new System.Collections.Generic.List<Route>();
        }
        #endregion

        #region RouteCollection
        public RouteCollection(System.Collections.Generic.IList<Route> pSource)
        {
            // The given list is used as it is, not copied; null gives a new empty List.
            _arrayInternal = pSource;
            if(_arrayInternal == null)
            {
                _arrayInternal = new System.Collections.Generic.List<Route>();
            }
        }
        #endregion
        #endregion

        #region Public Members

        #region Public Properties

        /// <summary>
        /// Indexer to RouteCollection
        /// </summary>
        public Route this[int index]
        {
            get { return this._arrayInternal[index]; }
            set { this._arrayInternal[index] = value; }
        }
        #endregion

        #region Public Methods

        #region Interface-based methods

        #region ICollection Members

        /// <summary>
        /// Number of RouteCollection elements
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

        #region IList<Route> SyncRoot
        /// <summary>
        /// Syncronization root
        /// </summary>
        public object SyncRoot
        {
            // Returns the backing list as the object to lock on.
            get { return this._arrayInternal; }
        }
        #endregion

        #region CopyTo
        /// <summary>
        /// Copy RouteCollection to array
        /// </summary>
        /// <param name="array">Destination array</param>
        /// <param name="index">Start index</param>
        public void CopyTo(Array array, int index)
        {
            // The cast demands an array compatible with Route[]; other arrays throw
            // InvalidCastException.
            this._arrayInternal.CopyTo((Route[])array, index);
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
        /// Add single Route to collection
        /// </summary>
        /// <param name="pRoute"></param>
        public void Add(Route pRoute)
        {
            this._arrayInternal.Add(pRoute);
        }
        #endregion
        #region Clear
        /// <summary>
        /// Clear RouteCollection
        /// </summary>
        public void Clear()
        {
            this._arrayInternal.Clear();
        }
        #endregion

        #region GetList
        public System.Collections.Generic.IList<Route> GetList()
        {
            // Live list reference, so changes made through it are visible here.
            return this._arrayInternal;
        }
        #endregion

        #endregion

        #endregion
    }
}
