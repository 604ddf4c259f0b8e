/*
 * Holds a system setting record with an integer Id, a Vodip string of up to 30 characters and a
 * VodPath of up to 255, alongside a list wrapper. Setters validate length first and then OR the
 * IsChanged flag with whether the value differs, so the flag only rises until the caller clears it
 * through IsChanged. Equality and hashing rest on Id alone. TSysSettingCollection wraps a caller's
 * list by reference.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Model
{
	#region TSysSetting
	/// <summary>
	/// Model object for 'TSysSetting'
	/// </summary>
	[Serializable()]
public class TSysSetting : ICloneable, ITSysSetting
	{
		#region Member Variables
		protected int _id;
		protected string _vodip;
		protected string _vodpath;
		protected bool _bIsDeleted;
		/// <summary>
		/// Dirty flag; every constructor leaves it false.
		/// </summary>
		protected bool _bIsChanged;
		#endregion

		#region Constructors
		public TSysSetting()
		{}
		public TSysSetting(int pId, string pVodip, string pVodPath)
		{
			this._id = pId;
			this._vodip = pVodip;
			this._vodpath = pVodPath;
		}
		public TSysSetting(int pId)
		{
			this._id = pId;
		}
		#endregion

		#region Public Properties
		public virtual int Id
		{
			get { return this._id; }
			// Using |= with !(==) raises the flag when the Id differs and never lowers it.
			set { this._bIsChanged |= !(this._id == value); this._id = value; }
		}

		public virtual string Vodip
		{
			get { return this._vodip; }
			set
			{ 
				// Written as a negated allowed case: null or up to 30 characters passes, so 31
				// throws before any state changes.
				if (!(value == null || value.Length <= 30)) throw (new System.ArgumentOutOfRangeException("Vodip", "Vodip value, cannot contain more than 30 characters"));
				this._bIsChanged |= this._vodip != value; this._vodip = value;
			}
		}

		public virtual string VodPath
		{
			get { return this._vodpath; }
			set
			{ 
				// 255 passes and 256 throws; the check runs before the field or the flag changes.
				if (!(value == null || value.Length <= 255)) throw (new System.ArgumentOutOfRangeException("VodPath", "VodPath value, cannot contain more than 255 characters"));
				this._bIsChanged |= this._vodpath != value; this._vodpath = value;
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

		#region Equals and HashCode

		public override bool Equals(object obj)
		{
			if (this == obj)			return true;
			TSysSetting a = null;
			try {
				a = (TSysSetting)obj;
			} 
			catch (Exception) {
				return false;
			}
			// A null obj survives the cast and fails here; otherwise only Id decides.
			return (a != null) && this._id == a.Id;
		}

		public override int GetHashCode()
		{
			int result = 57;
			// Id 4 gives 57*27*4 = 6156.
			result = 27 * result * this._id.GetHashCode();
			return result;
		}

		#endregion

		#region ICloneable Members

		public virtual object Clone()
		{
			// Shallow copy with the same Id, so clone.Equals(original) is true; both flags are
			// copied as well.
			return this.MemberwiseClone();
		}

		#endregion
	}
	#endregion  // TSysSetting

	#region TSysSetting
	#region TSysSetting Collection
	[Serializable]
	public class TSysSettingCollection : ITSysSettingCollection
	{
		#region Constructors
		public TSysSettingCollection()
		{
			this._arrayInternal = new List<TSysSetting>();
		}
		public TSysSettingCollection(IList<TSysSetting> pSource)
		{
			// The source list is kept, not copied; a null one becomes an empty List.
			this._arrayInternal = pSource;
			
			if (this._arrayInternal == null)
			{
				this._arrayInternal = new List<TSysSetting>();
			}
		}
		#endregion

		#region Implementation of IEntityCollection : ICollection
		public TSysSetting this[int index]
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
			// Only a TSysSetting[] target works; any other Array type fails the cast.
			_arrayInternal.CopyTo((TSysSetting[])array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return _arrayInternal.GetEnumerator();
		}
		#endregion

		public void Add(TSysSetting pTSysSetting)
		{
			_arrayInternal.Add(pTSysSetting);
		}

		public void Clear()
		{
			_arrayInternal.Clear();
		}

		public IList<TSysSetting> GetList()
		{
			// Returns the backing list, not a copy.
			return _arrayInternal;
		}
		private IList<TSysSetting> _arrayInternal;
	}
	#endregion
	#endregion
}
