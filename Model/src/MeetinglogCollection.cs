using System;
using System.Collections;
using System.Collections.Generic;
namespace Model 
{
	#region MeetinglogCollection
	
	/// <summary>
	/// Wraps an IList&lt;Meetinglog&gt; and adds no locking or validation.
	/// </summary>
	[Serializable]
	public class MeetinglogCollection : IMeetinglogCollection, ICollection
	{
    
        private IList<Meetinglog> _arrayInternal;

        #region Construtors

        /// <summary>
        /// Build new collection by using a generics List
        /// </summary> 
        public MeetinglogCollection()     
        {
            this._arrayInternal = new List <Meetinglog>();
        }
        /// <summary>
        /// Build new collection from an other generics List
        /// </summary>
        public MeetinglogCollection(IList<Meetinglog> pSource)
        {
            // Kept by reference, so the caller's list and this collection change together.
            _arrayInternal = pSource;

            // A null source gives an empty collection.
            if (_arrayInternal == null)
            {
                _arrayInternal = new List<Meetinglog>();
            }
        }
        #endregion

        #region Public indexer

        public Meetinglog this[int index]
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
                // The inner list serves as lock object. IsSynchronized is always false.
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
            // array must be a Meetinglog[]. Other array types throw InvalidCastException.
            _arrayInternal.CopyTo((Meetinglog[])array, index);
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
        /// Add an Meetinglog item to the collection
        /// </summary>
        /// <param name="pMeetinglog">Meetinglog item</param>
        public void Add(Meetinglog pMeetinglog)
        {
            // Nulls and repeats are accepted. A fixed-size source throws NotSupportedException on
            // Add and Clear.
            _arrayInternal.Add(pMeetinglog);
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
        public IList<Meetinglog> GetList()
        {
            // This is the live inner list, so changes through it show here.
            return _arrayInternal;
        }    
        		
	}
	#endregion
}
