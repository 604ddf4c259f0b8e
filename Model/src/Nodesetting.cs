/*
 * Holds one node settings record as a serializable entity with four length-limited strings and an
 * integer Id, plus a list wrapper for sets of them. Each property setter rejects over-long text
 * before touching any state. It then raises the IsChanged flag only when the new value differs,
 * and nothing here clears that flag, so a caller resets IsChanged after it has handled the change.
 * Equality and hashing use Id alone, so hashed collections find a Nodesetting by its key whatever
 * its other fields hold. NodesettingCollection shares the list it is given instead of copying it,
 * so edits made through either one are seen by both.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Model
{
	#region Nodesetting
	#region Class Member Declarations
	[Serializable]
	public class Nodesetting : ICloneable, INodesetting
	{
		#region Constructors - public Nodesetting()
		public Nodesetting() { }
		/// <summary>
		/// Assigns the fields directly, so the 50-character checks in the setters are skipped and
		/// IsChanged stays false on a freshly built instance.
		/// </summary>
		public Nodesetting(String pNodename, String pNodelevel, String pMainserverip, String pMainserveriisport, Int32 pId)
		{
			this._nodename = pNodename;
			this._nodelevel = pNodelevel;
			this._mainserverip = pMainserverip;
			this._mainserveriisport = pMainserveriisport;
			this._id = pId;
		}

		public Nodesetting(Int32 pId)
		{
			this._id = pId;
		}
		#endregion

		#region Public Properties

		public virtual String Nodename
		{
			get { return _nodename; }
			set
			{
				// Null is accepted; a 51-character value throws before the field or the flag
				// changes, so a failed set leaves the object as it was.
				if (value != null && value.Length >50)
					throw new System.ArgumentOutOfRangeException("Nodename", "Nodename value, cannot contain more than 50 characters");
				// The flag is sticky: setting "a" over "a" keeps it false, but once any value
				// differs it stays true even if the old value is later set back.
				this._bIsChanged = this._bIsChanged || this._nodename != value;
				this._nodename = value;
			}
		}

		public virtual String Nodelevel
		{
			get { return _nodelevel; }
			set
			{
				if (value != null && value.Length >50)
					throw new System.ArgumentOutOfRangeException("Nodelevel", "Nodelevel value, cannot contain more than 50 characters");
				this._bIsChanged = this._bIsChanged || this._nodelevel != value;
				this._nodelevel = value;
			}
		}

		public virtual String Mainserverip
		{
			get { return _mainserverip; }
			set
			{
				if (value != null && value.Length >50)
					throw new System.ArgumentOutOfRangeException("Mainserverip", "Mainserverip value, cannot contain more than 50 characters");
				this._bIsChanged = this._bIsChanged || this._mainserverip != value;
				this._mainserverip = value;
			}
		}

		public virtual String Mainserveriisport
		{
			get { return _mainserveriisport; }
			set
			{
				if (value != null && value.Length >50)
					throw new System.ArgumentOutOfRangeException("Mainserveriisport", "Mainserveriisport value, cannot contain more than 50 characters");
				this._bIsChanged = this._bIsChanged || this._mainserveriisport != value;
				this._mainserveriisport = value;
			}
		}

		public virtual Int32 Id
		{
			get { return _id; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._id != value;
				this._id = value;
			}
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
		#region Equals And HashCode

		public override bool Equals(object obj) {
			// Reference check first; the class does not overload ==, so this is identity, not
			// field comparison.
			if (this == obj) return true;

			Nodesetting rhs = null;
			// An object of another type fails the cast and is reported as not equal; a null obj
			// casts to null and is rejected on the next line.
			try { rhs = (Nodesetting)obj;
			} catch (Exception ) { return false; }
			
			if (rhs == null) return false;			
			// Only Id is compared, so two instances with Id 7 but different Nodename values are
			// equal.
			if (this._id != rhs.Id) return false;
			
			return true;
		}

		public override int GetHashCode() {
			int result = 57;
			// Int32.GetHashCode returns the value itself, so Id 3 gives 27*57*3 = 4617 and Id 0
			// gives 0; large Ids wrap under the default unchecked arithmetic.
			result = 27 * result * _id.GetHashCode();
			return result;
		}
		#endregion

		#region Cloneable #Region
		public virtual object Clone() {
			// Shallow copy that also copies IsChanged and IsDeleted; the clone equals the original
			// because Id is carried over.
			return base.MemberwiseClone();
		}
		#endregion

		#region Private _variables #Region
		protected String _nodename;
		
		protected String _nodelevel;
		
		protected String _mainserverip;
		
		protected String _mainserveriisport;
		
		protected Int32 _id;

		protected bool _bIsDeleted;

		/// <summary>
		/// Raised by the setters when a value changes and lowered only through the IsChanged
		/// property.
		/// </summary>
		protected bool _bIsChanged;
		#endregion
	}
	#endregion

	#region NodesettingCollection
	[Serializable]
	public class NodesettingCollection : INodesettingCollection
	{
		#region Constructors
		public NodesettingCollection()
		{
			this._arrayInternal = new List<Nodesetting>();
		}
		/// <summary>
		/// Keeps the caller's list reference rather than copying it; a null source falls back to an
		/// empty List.
		/// </summary>
		public NodesettingCollection(IList<Nodesetting> pSource)
		{
			this._arrayInternal = pSource;
			
			if (this._arrayInternal == null)
			{
				this._arrayInternal = new List<Nodesetting>();
			}
		}
		#endregion

		#region Implementation of IEntityCollection : ICollection
		public Nodesetting this[int index]
		{
			get { return _arrayInternal[index]; }
			set { _arrayInternal[index] = value; }
		}

		public int Count
		{
			get
			{
				return _arrayInternal.Count;
			}
		}
		
		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}

		public object SyncRoot
		{
			get
			{
				return _arrayInternal;
			}
		}

		public void CopyTo( Array array, int index )
		{
			// The target must be a Nodesetting[]; any other Array type fails the cast with
			// InvalidCastException.
			_arrayInternal.CopyTo((Nodesetting[])array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return _arrayInternal.GetEnumerator();
		}
		#endregion

		public void Add(Nodesetting pNodesetting)
		{
			_arrayInternal.Add(pNodesetting);
		}

		public void Clear()
		{
			_arrayInternal.Clear();
		}

		public IList<Nodesetting> GetList()
		{
			// Returns the wrapped list itself, so adding to or clearing it changes this collection
			// too.
			return _arrayInternal;
		}
		private IList<Nodesetting> _arrayInternal;
	}
	#endregion
	#endregion
}
