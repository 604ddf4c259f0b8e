/*
 * Wraps an IList of Ip as a non-generic ICollection, passing indexing, counting, adding and
 * clearing straight to the wrapped list.
 */
namespace Model {
	using System;
	using System.Collections.Generic;
	
	
	[Serializable()]
	public class IpCollection : IIpCollection, System.Collections.ICollection {
		
		private System.Collections.Generic.IList<Ip> _arrayInternal;
		
		public IpCollection() {
			this._arrayInternal = new System.Collections.Generic.List<Ip>();
		}
		
		public IpCollection(System.Collections.Generic.IList<Ip> pSource) {
			// The given list itself is kept, not copied, so changes through this collection show
			// in the caller's list and the reverse. Null gives a new empty list.
			this._arrayInternal = pSource;
			if ((this._arrayInternal == null)) {
				this._arrayInternal = new System.Collections.Generic.List<Ip>();
			}
		}

		public Ip this[int index] {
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

		public object SyncRoot {
			get {
				return this._arrayInternal;
			}
		}

		public void CopyTo(System.Array array, int index) {
			// An array of another element type, such as object[], makes this cast throw
			// InvalidCastException.
			this._arrayInternal.CopyTo(((Ip[])(array)), index);
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return this._arrayInternal.GetEnumerator();
		}
		
		public void Add(Ip pIp) {
			this._arrayInternal.Add(pIp);
		}
		
		public void Clear() {
			this._arrayInternal.Clear();
		}
		
		/// <summary>
		/// Returns the live inner list, not a copy, so edits through it affect this collection.
		/// </summary>
		public System.Collections.Generic.IList<Ip> GetList() {
			return this._arrayInternal;
		}
	}
}
