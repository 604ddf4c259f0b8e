/*
 * Defines a function list entry model keyed by an integer Functionid, plus a list-backed
 * collection of entries. Setters raise a dirty flag only when a value changes, and the Name setter
 * rejects strings over 50 characters before storing. Equals and GetHashCode use Functionid alone.
 * The collection forwards each call to a single inner list.
 */
using System;

namespace Model
{
	#region FunctionList
	/// <summary>
	/// Model object for 'FunctionList'
	/// </summary>
	[Serializable()]
public class FunctionList : ICloneable, IFunctionList
	{
		#region Member Variables
		protected int _functionid;
		protected string _name;
		protected int _type;
		protected bool _bIsDeleted;
		/// <summary>
		/// Raised by setters and never lowered by them; only a write through IsChanged clears it.
		/// </summary>
		protected bool _bIsChanged;
		#endregion

		#region Constructors
		public FunctionList()
		{}
		/// <summary>
		/// Writes fields directly, so Name is not length-checked, IsChanged stays false and
		/// Functionid stays 0.
		/// </summary>
		public FunctionList(string pName, int pType)
		{
			this._name = pName;
			this._type = pType;
		}
		public FunctionList(int pFunctionid)
		{
			this._functionid = pFunctionid;
		}
		#endregion

		#region Public Properties
		public virtual int Functionid
		{
			get { return this._functionid; }
			// Assigning the current value leaves the flag alone; any other value raises it.
			set { this._bIsChanged |= !(this._functionid == value); this._functionid = value; }
		}

		public virtual string Name
		{
			get { return this._name; }
			set
			{ 
				// Null passes; 51 characters or more throw, leaving the old name and flag in
				// place.
				if (!(value == null || value.Length <= 50)) throw (new System.ArgumentOutOfRangeException("Name", "Name value, cannot contain more than 50 characters"));
				this._bIsChanged |= this._name != value; this._name = value;
			}
		}

		public virtual int Type
		{
			get { return this._type; }
			// Type follows the same integer rule as Functionid.
			set { this._bIsChanged |= !(this._type == value); this._type = value; }
		}

		public virtual bool IsDeleted
		{ 
			get { return _bIsDeleted; }
			set { _bIsDeleted = value; }
		}

		public virtual bool IsChanged
		{
			get { return _bIsChanged; }
			set { _bIsChanged = value; }
		}
		#endregion

		#region Equals and HashCode

		public override bool Equals(object obj)
		{
			if (this == obj)			return true;
			FunctionList a = null;
			try {
				a = (FunctionList)obj;
			} 
			catch (Exception) {
				return false;
			}
			// Only Functionid is compared, so two entries with different names but the same
			// Functionid are equal.
			return (a != null) && this._functionid == a.Functionid;
		}

		public override int GetHashCode()
		{
			int result = 57;
			// Functionid 3 gives 27 * 57 * 3 = 4617.
			result = 27 * result * this._functionid.GetHashCode();
			return result;
		}

		#endregion

		#region ICloneable Members

		public virtual object Clone()
		{
			// A shallow copy, flags included.
			return this.MemberwiseClone();
		}

		#endregion
	}
	#endregion  // FunctionList

	#region FunctionListCollection	 
	[System.Serializable] 
public class FunctionListCollection : System.Collections.ICollection, IFunctionListCollection
	{
		private System.Collections.Generic.IList<FunctionList> _arrayInternal;

		public FunctionListCollection()
		{
			this._arrayInternal = new System.Collections.Generic.List<FunctionList>();
		}

		public FunctionListCollection(System.Collections.Generic.IList<FunctionList> pSource)
		{
			// The supplied list is used directly, not copied; null is replaced with an empty list.
			this._arrayInternal = pSource;
			if (this._arrayInternal == null)
			{
				this._arrayInternal = new System.Collections.Generic.List<FunctionList>();
			}
		}

 		public FunctionList this[int index]
		{
			get{ return this._arrayInternal[index]; }
			set { this._arrayInternal[index] = value; }
		}

		public int Count
		{
			get{ return this._arrayInternal.Count; }
		}

		#region ICollection Members

		public bool IsSynchronized
		{
			get { return false; }
		}

		public object SyncRoot
		{
			get { return this._arrayInternal; }
		}

		public void CopyTo(Array array, int index)
		{
			// The cast throws InvalidCastException for any array type other than FunctionList[].
			this._arrayInternal.CopyTo((FunctionList[])array, index);
		}

		#endregion

		#region IEnumerable Members

		public System.Collections.IEnumerator GetEnumerator()
		{
			return this._arrayInternal.GetEnumerator();
		}

		#endregion

		public void Add(FunctionList pFunctionList)
		{
			this._arrayInternal.Add(pFunctionList);
		}

		public void Clear()
		{
			this._arrayInternal.Clear();
		}

		#region IFunctionListCollection Members

		public System.Collections.Generic.IList<FunctionList> GetList()
		{
			// Returns the inner list itself, so edits through it show in this collection.
			return _arrayInternal;
		}
		#endregion

	}
	#endregion
}
