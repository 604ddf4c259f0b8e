using System;
using System.Collections;
using System.Collections.Generic;
namespace Model 
{
	#region UsersCollection
	
	/// <summary>
	/// Wraps an IList&lt;Users&gt; without locking, null checks or duplicate checks.
	/// </summary>
	[Serializable]
	public class UsersCollection : IUsersCollection, ICollection
	{
    
        private IList<Users> _arrayInternal;

        #region Construtors

        /// <summary>
        /// Build new collection by using a generics List
        /// </summary> 
        public UsersCollection()     
        {
            this._arrayInternal = new List <Users>();
        }
        /// <summary>
        /// Build new collection from an other generics List
        /// </summary>
        public UsersCollection(IList<Users> pSource)
        {
            // The caller's list is kept by reference, so both views see every change.
            _arrayInternal = pSource;

            // A null source turns into an empty list.
            if (_arrayInternal == null)
            {
                _arrayInternal = new List<Users>();
            }
        }
        #endregion

        #region Public indexer

        public Users this[int index]
        {
            get
            {
                // index must lie from 0 to Count - 1, or the inner list throws.
                return _arrayInternal[index];
            }
            set
            {
                _arrayInternal[index] = value;
            }
        }
        
        /// <summary>
        /// Return the number of items of a Collection
        /// </summary>
        public int Count
        {
            get
            {
                return _arrayInternal.Count;
            }
        }

        #endregion


        #region public methods

        /// <summary>
        /// Tells if the collection is synchronized
        /// </summary>
        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Returns sync root
        /// </summary>
        public object SyncRoot
        {
            get
            {
                // Returns the inner list as lock object. IsSynchronized is always false.
                return _arrayInternal;
            }
        }
        /// <summary>
        /// Copy the internal array to an other one 
        /// </summary>
        /// <param name="index">index from where the copy begin</param>
        public void CopyTo(Array array,
                           int index)
        {
            // array must be a Users[]. Other element types throw InvalidCastException.
            _arrayInternal.CopyTo((Users[])array, index);
        }

		#endregion	

        #region implementation of interfaces
        /// <summary>
        /// Implement the GetEnumerator methods to return an IEnumerate object
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _arrayInternal.GetEnumerator();
        }

        #endregion
		
		#region Collection Methods

        /// <summary>
        /// Add an Users item to the collection
        /// </summary>
        /// <param name="pUsers">Users item</param>
        public void Add(Users pUsers)
        {
            // Nulls and duplicates are kept. A fixed-size source such as an array makes Add and
            // Clear throw NotSupportedException.
            _arrayInternal.Add(pUsers);
        }

        /// <summary>
        /// Clear the collection.
        /// </summary>
        public void Clear()
        {
            _arrayInternal.Clear();
        }

	    #endregion
        
        /// <summary>
        /// Return the InnerList object 
        /// </summary>
        public IList<Users> GetList()
        {
            // This is the live inner list, not a copy.
            return _arrayInternal;
        }    
        		
	}
	#endregion
}
