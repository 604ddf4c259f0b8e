/*
 * Wraps an IList of MeetingTemplate behind a non-generic ICollection, plus a typed indexer, Add,
 * Clear and GetList, each handed straight to the inner list.
 */
namespace Model {
	using System;
	using System.Collections.Generic;
	
	
	[Serializable()]
	public class MeetingTemplateCollection : IMeetingTemplateCollection, System.Collections.ICollection {
		
		private System.Collections.Generic.IList<MeetingTemplate> _arrayInternal;
		
		public MeetingTemplateCollection() {
			this._arrayInternal = new System.Collections.Generic.List<MeetingTemplate>();
		}
		
		/// <summary>
		/// Keeps the passed list by reference, so both sides see each other's changes. A null
		/// source is replaced by a new empty list, so no member meets a null list.
		/// </summary>
		public MeetingTemplateCollection(System.Collections.Generic.IList<MeetingTemplate> pSource) {
			this._arrayInternal = pSource;
			if ((this._arrayInternal == null)) {
				this._arrayInternal = new System.Collections.Generic.List<MeetingTemplate>();
			}
		}
		
		public MeetingTemplate this[int index] {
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
		/// Returns the inner list as the lock object, while IsSynchronized reports false; the
		/// collection itself takes no lock.
		/// </summary>
		public object SyncRoot {
			get {
				return this._arrayInternal;
			}
		}
		
		public void CopyTo(System.Array array, int index) {
			// Needs a MeetingTemplate[] target; an object[] or other element type fails the cast
			// with InvalidCastException.
			this._arrayInternal.CopyTo(((MeetingTemplate[])(array)), index);
		}
		
		public System.Collections.IEnumerator GetEnumerator() {
			return this._arrayInternal.GetEnumerator();
		}
		
		public void Add(MeetingTemplate pMeetingTemplate) {
			this._arrayInternal.Add(pMeetingTemplate);
		}
		
		public void Clear() {
			this._arrayInternal.Clear();
		}
		
		public System.Collections.Generic.IList<MeetingTemplate> GetList() {
			return this._arrayInternal;
		}
	}
}
