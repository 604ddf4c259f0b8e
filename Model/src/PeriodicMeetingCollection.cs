using System;
using System.Collections;
using System.Collections.Generic;
namespace Model 
{
	#region PeriodicMeetingCollection
	
	/// <summary>
	/// A thin wrapper over IList&lt;PeriodicMeeting&gt; with no locking or checks of its own.
	/// </summary>
	[Serializable]
	public class PeriodicMeetingCollection : IPeriodicMeetingCollection, ICollection
	{
    
        private IList<PeriodicMeeting> _arrayInternal;

        #region Construtors

        /// <summary>
        /// Build new collection by using a generics List
        /// </summary> 
        public PeriodicMeetingCollection()     
        {
            this._arrayInternal = new List <PeriodicMeeting>();
        }
        /// <summary>
        /// Build new collection from an other generics List
        /// </summary>
        public PeriodicMeetingCollection(IList<PeriodicMeeting> pSource)
        {
            // The source is shared, not copied, so edits through either side appear in both.
            _arrayInternal = pSource;

            // Null input is replaced by an empty list, so Count and Add work at once.
            if (_arrayInternal == null)
            {
                _arrayInternal = new List<PeriodicMeeting>();
            }
        }
        #endregion

        #region Public indexer

        public PeriodicMeeting this[int index]
        {
            get
            {
                // index must lie from 0 to Count - 1.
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
                // The inner list is the lock object. Nothing in this class locks it.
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
            // Only a PeriodicMeeting[] works. Other array types throw InvalidCastException.
            _arrayInternal.CopyTo((PeriodicMeeting[])array, index);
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
        /// Add an PeriodicMeeting item to the collection
        /// </summary>
        /// <param name="pPeriodicMeeting">PeriodicMeeting item</param>
        public void Add(PeriodicMeeting pPeriodicMeeting)
        {
            // Nulls and duplicates are accepted. A fixed-size source makes Add and Clear throw
            // NotSupportedException.
            _arrayInternal.Add(pPeriodicMeeting);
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
        public IList<PeriodicMeeting> GetList()
        {
            // Hands out the live inner list, not a copy.
            return _arrayInternal;
        }    
        		
	}
	#endregion
}
