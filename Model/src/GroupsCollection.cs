using System;
using System.Collections;
using System.Collections.Generic;
namespace Model 
{
	#region GroupsCollection
	
	/// <summary>
	/// A thin wrapper over IList&lt;Groups&gt; with no checks of its own.
	/// </summary>
	[Serializable]
	public class GroupsCollection : IGroupsCollection, ICollection
	{
    
        private IList<Groups> _arrayInternal;

        #region Construtors

        /// <summary>
        /// Build new collection by using a generics List
        /// </summary> 
        public GroupsCollection()     
        {
            this._arrayInternal = new List <Groups>();
        }
        /// <summary>
        /// Build new collection from an other generics List
        /// </summary>
        public GroupsCollection(IList<Groups> pSource)
        {
            // No copy is made, so the caller's list and this collection stay the same object.
            _arrayInternal = pSource;

            // Null input falls back to a new empty list, so later calls never meet a null inner
            // list.
            if (_arrayInternal == null)
            {
                _arrayInternal = new List<Groups>();
            }
        }
        #endregion

        #region Public indexer

        public Groups this[int index]
        {
            get
            {
                // Valid indexes run from 0 to Count - 1. Anything else makes the inner list throw.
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
                // The inner list doubles as the lock object. Nothing in this class locks it.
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
            // Only a Groups[] works here. Another array type throws InvalidCastException.
            _arrayInternal.CopyTo((Groups[])array, index);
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
        /// Add an Groups item to the collection
        /// </summary>
        /// <param name="pGroups">Groups item</param>
        public void Add(Groups pGroups)
        {
            // No null or duplicate check. A fixed-size source such as an array makes Add and Clear
            // throw NotSupportedException.
            _arrayInternal.Add(pGroups);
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
        public IList<Groups> GetList()
        {
            // Returns the live inner list, so edits show in this collection.
            return _arrayInternal;
        }    
        		
	}
	#endregion
}
