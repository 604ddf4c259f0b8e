/*
 * Exposes a list of Agenda through a typed indexer, Add, Clear and GetList, and through the
 * non-generic ICollection members. Every call is forwarded to one inner IList.
 */
namespace Model {
	using System;
	using System.Collections.Generic;
	
    
    [Serializable()]
    public class AgendaCollection : IAgendaCollection, System.Collections.ICollection {
        
        private System.Collections.Generic.IList<Agenda> _arrayInternal;
        
        public AgendaCollection() {
			this._arrayInternal = new System.Collections.Generic.List<Agenda>();
		}
		
		/// <summary>
		/// Uses the given list as the store without copying it, so edits through either are visible
		/// to both. Passing null gives a fresh empty list.
		/// </summary>
		public AgendaCollection(System.Collections.Generic.IList<Agenda> pSource) {
			this._arrayInternal = pSource;
			if ((this._arrayInternal == null)) {
				this._arrayInternal = new System.Collections.Generic.List<Agenda>();
			}
		}
		
		public Agenda this[int index] {
			get {
				return _arrayInternal[index];
			}
			set {
				this._arrayInternal[index] = value;
			}
		}
		
		public int Count {
			get {
				return this._arrayInternal.Count;
			}
		}
		
		public bool IsSynchronized {
			get {
				return false;
			}
		}
		
		/// <summary>
		/// Locking on SyncRoot locks the inner list. The collection itself takes no lock, as
		/// IsSynchronized reports.
		/// </summary>
		public object SyncRoot {
			get {
				return this._arrayInternal;
			}
		}
		
		public void CopyTo(System.Array array, int index) {
			// Needs an Agenda[] target; an object[] or other element type makes the cast throw
			// InvalidCastException.
			this._arrayInternal.CopyTo(((Agenda[])(array)), index);
		}
		
		public System.Collections.IEnumerator GetEnumerator() {
			return this._arrayInternal.GetEnumerator();
		}
		
		public void Add(Agenda pAgenda) {
			this._arrayInternal.Add(pAgenda);
		}
		
		public void Clear() {
			this._arrayInternal.Clear();
		}
		
		public System.Collections.Generic.IList<Agenda> GetList() {
			return this._arrayInternal;
		}
	}
}
