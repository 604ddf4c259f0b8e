/*
 * Wraps an IList of ResultTbl as a non-generic ICollection with a typed indexer, Add, Clear and
 * GetList, forwarding each call to the inner list.
 */
namespace Model {
	using System;
	using System.Collections.Generic;

	[Serializable()]
	public class ResultTblCollection : IResultTblCollection, System.Collections.ICollection {

		private System.Collections.Generic.IList<ResultTbl> _arrayInternal;

		public ResultTblCollection() {
			this._arrayInternal = new System.Collections.Generic.List<ResultTbl>();
		}

		/// <summary>
		/// The source list is shared rather than copied. Null falls back to a new empty List, so
		/// later calls never dereference null.
		/// </summary>
		public ResultTblCollection(System.Collections.Generic.IList<ResultTbl> pSource) {
			this._arrayInternal = pSource;
			if ((this._arrayInternal == null)) {
				this._arrayInternal = new System.Collections.Generic.List<ResultTbl>();
			}
		}

		/// <summary>
		/// Index checks come from the wrapped list's indexer; this class adds none.
		/// </summary>
		public ResultTbl this[int index] {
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
			// The target must be a ResultTbl[]; other element types make the cast throw
			// InvalidCastException.
			this._arrayInternal.CopyTo(((ResultTbl[])(array)), index);
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return this._arrayInternal.GetEnumerator();
		}

		public void Add(ResultTbl pResultTbl) {
			this._arrayInternal.Add(pResultTbl);
		}

		public void Clear() {
			this._arrayInternal.Clear();
		}

		/// <summary>
		/// Hands out the inner list itself, so adding to it changes Count here too.
		/// </summary>
		public System.Collections.Generic.IList<ResultTbl> GetList() {
			return this._arrayInternal;
		}
	}
}
