using System;
using System.Collections;
using System.Collections.Generic;
namespace Model 
{
	#region VoteItemtblCollection
	
	/// <summary>
	/// Wraps an IList and adds no locking, null check or duplicate check of its own.
	/// </summary>
	[Serializable]
	public class VoteItemtblCollection : IVoteItemtblCollection, ICollection
	{
    
        private IList<VoteItemtbl> _arrayInternal;

        #region Construtors

        /// <summary>
        /// Build new collection by using a generics List
        /// </summary> 
        public VoteItemtblCollection()     
        {
            this._arrayInternal = new List <VoteItemtbl>();
        }
        /// <summary>
        /// Build new collection from an other generics List
        /// </summary>
        public VoteItemtblCollection(IList<VoteItemtbl> pSource)
        {
            // The given list is used as it is, not copied. Changes made through it or through this
            // collection show in both.
            _arrayInternal = pSource;

            // A null source gives an empty collection instead of a null inner list.
            if (_arrayInternal == null)
            {
                _arrayInternal = new List<VoteItemtbl>();
            }
        }
        #endregion

        #region Public indexer

        public VoteItemtbl this[int index]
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
                // This returns the inner list itself, which callers lock on when sharing the
                // collection across threads. IsSynchronized is always false.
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
            // array must be a VoteItemtbl[] with room from index onward. Any other array type
            // throws InvalidCastException.
            _arrayInternal.CopyTo((VoteItemtbl[])array, index);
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
        /// Add an VoteItemtbl item to the collection
        /// </summary>
        /// <param name="pVoteItemtbl">VoteItemtbl item</param>
        public void Add(VoteItemtbl pVoteItemtbl)
        {
            // Null and repeated items are accepted. If the source list was a fixed-size array, Add
            // and Clear throw NotSupportedException.
            _arrayInternal.Add(pVoteItemtbl);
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
        public IList<VoteItemtbl> GetList()
        {
            // Hands out the inner list, not a copy, so edits through it change this collection.
            return _arrayInternal;
        }    
        		
	}
	#endregion
}
