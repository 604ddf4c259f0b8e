/*
 * Stores one setting as a key and value pair, identified by its KeyName string rather than a
 * number, plus a list wrapper. KeyName is limited to 50 characters and Value to 100. Each setter
 * throws on longer input and otherwise marks the object changed only when the text differs. Equals
 * compares KeyName by string value, and GetHashCode hashes it, so an instance needs a KeyName
 * before it is hashed.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Model
{
	#region SupervSettings
	#region Class Member Declarations
	[Serializable]
	public class SupervSettings : ICloneable, ISupervSettings
	{
		#region Constructors
		public SupervSettings() { }
		public SupervSettings(String pKeyName, String pValue)
		{
			this._keyname = pKeyName;
			this._value = pValue;
		}

		/// <summary>
		/// Value stays null; the instance still equals any setting with the same KeyName.
		/// </summary>
		public SupervSettings(String pKeyName)
		{
			this._keyname = pKeyName;
		}
		#endregion

		#region Public Properties

		public virtual String KeyName
		{
			get { return _keyname; }
			set
			{
				if (value != null && value.Length >50)
					throw new System.ArgumentOutOfRangeException("KeyName", "KeyName value, cannot contain more than 50 characters");
				// String != compares contents, so assigning an equal but separate string leaves
				// IsChanged false.
				this._bIsChanged = this._bIsChanged || this._keyname != value;
				this._keyname = value;
			}
		}

		public virtual String Value
		{
			get { return _value; }
			set
			{
				if (value != null && value.Length >100)
					throw new System.ArgumentOutOfRangeException("Value", "Value value, cannot contain more than 100 characters");
				// Up to 100 characters; the checked parameter is the setter's value, not the field
				// of the same name.
				this._bIsChanged = this._bIsChanged || this._value != value;
				this._value = value;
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
			if (this == obj) return true;

			SupervSettings rhs = null;
			try { rhs = (SupervSettings)obj;
			} catch (Exception ) { return false; }
			
			if (rhs == null) return false;			
			// Ordinal, case-sensitive comparison: "Port" and "port" are different keys, and two
			// null KeyNames count as equal.
			if (this._keyname != rhs.KeyName) return false;
			
			return true;
		}

		public override int GetHashCode() {
			int result = 57;
			// Calls KeyName.GetHashCode directly, so KeyName must be non-null before an instance
			// is hashed, for example as a dictionary key.
			result = 27 * result * _keyname.GetHashCode();
			return result;
		}
		#endregion

		#region Cloneable #Region
		public virtual object Clone() {
			return base.MemberwiseClone();
		}
		#endregion

		#region Private _variables #Region
		protected String _keyname;
		
		protected String _value;

		protected bool _bIsDeleted;

		protected bool _bIsChanged;
		#endregion
	}
	#endregion

	#region SupervSettingsCollection
	[Serializable]
	public class SupervSettingsCollection : ISupervSettingsCollection
	{
		#region Constructors
		public SupervSettingsCollection()
		{
			this._arrayInternal = new List<SupervSettings>();
		}
		public SupervSettingsCollection(IList<SupervSettings> pSource)
		{
			// Keeps the caller's list by reference; null is replaced by an empty List.
			this._arrayInternal = pSource;
			
			if (this._arrayInternal == null)
			{
				this._arrayInternal = new List<SupervSettings>();
			}
		}
		#endregion

		#region Implementation of IEntityCollection : ICollection
		public SupervSettings this[int index]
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
			// Requires a SupervSettings[] target; other array types fail the cast.
			_arrayInternal.CopyTo((SupervSettings[])array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return _arrayInternal.GetEnumerator();
		}
		#endregion

		public void Add(SupervSettings pSupervSettings)
		{
			_arrayInternal.Add(pSupervSettings);
		}

		public void Clear()
		{
			_arrayInternal.Clear();
		}

		public IList<SupervSettings> GetList()
		{
			return _arrayInternal;
		}
		private IList<SupervSettings> _arrayInternal;
	}
	#endregion
	#endregion
}
