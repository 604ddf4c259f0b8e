using System;
using System.Collections;
using System.Collections.Generic;
namespace Model 
{
	#region FilesCollection
	
	/// <summary>
	/// A thin wrapper over IList&lt;Files&gt; with no checks of its own.
	/// </summary>
	[Serializable]
	public class FilesCollection : IFilesCollection, ICollection
	{
    
        private IList<Files> _arrayInternal;

        #region Construtors

        /// <summary>
        /// Build new collection by using a generics List
        /// </summary> 
        public FilesCollection()     
        {
            this._arrayInternal = new List <Files>();
        }
        /// <summary>
        /// Build new collection from an other generics List
        /// </summary>
        public FilesCollection(IList<Files> pSource)
        {
            // The source list is shared, not copied, so edits on either side appear in both.
            _arrayInternal = pSource;

            // Null becomes an empty list, so later calls never meet a null inner list.
            if (_arrayInternal == null)
            {
                _arrayInternal = new List<Files>();
            }
        }
        #endregion

        #region Public indexer

        public Files this[int index]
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
                // Lock on this inner list when sharing. Nothing here locks it.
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
            // Needs a Files[]. Another array type throws InvalidCastException.
            _arrayInternal.CopyTo((Files[])array, index);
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
        /// Add an Files item to the collection
        /// </summary>
        /// <param name="pFiles">Files item</param>
        public void Add(Files pFiles)
        {
            // Null and duplicate files are accepted. A fixed-size source makes Add and Clear throw
            // NotSupportedException.
            _arrayInternal.Add(pFiles);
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
        public IList<Files> GetList()
        {
            // Returns the live list, not a copy.
            return _arrayInternal;
        }    
        		
	}
	#endregion
}
