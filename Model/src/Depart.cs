using System;

namespace Model
{
	/// <summary>
	/// Strongly-typed entity class of type Depart.
	/// Depart table maintains organization level informations.
	/// </summary>
	[Serializable]
	public class Depart : ICloneable, IDepart
	{
		protected int _id;
		protected string _name;
		protected string _detail;
		protected int _parentid;
		protected string _depthid;

		protected bool _bIsDeleted;
		protected bool _bIsChanged;

		/// <summary>
		/// Initializes a new instance of the Depart class.
		/// </summary>
		public Depart()
		{
		}

		/// <summary>
		/// Initializes a new instance of the Depart class.
		/// </summary>
		/// <param name="pName">Name</param>
		/// <param name="pDetail">Detail</param>
		/// <param name="pParentid">Parentid</param>
		/// <param name="pDepthid">Depthid</param>
		public Depart(string pName, string pDetail, int pParentid, string pDepthid)
		{
			// Fields are assigned directly, so the Name and Detail limits are not applied here and
			// IsChanged stays false. Id stays 0 until it is set.
			_name = pName;
			_detail = pDetail;
			_parentid = pParentid;
			_depthid = pDepthid;
		}

		/// <summary>
		/// Initializes a new instance of the Depart class.
		/// </summary>
		/// <param name="pName">Name</param>
		/// <param name="pParentid">Parentid</param>
		/// <param name="pDepthid">Depthid</param>
		public Depart(string pName, int pParentid, string pDepthid)
		{
			// Same as the overload above, except that Detail stays null.
			_name = pName;
			_parentid = pParentid;
			_depthid = pDepthid;
		}

		/// <summary>
		/// Initializes a new instance of the Depart class.
		/// To be used for Primary Keys only.
		/// </summary>
		public Depart(int pId) 
		{
			// Only the key is set, so this instance equals any Depart with the same Id.
			_id = pId;
		}

		/// <summary>
		/// Id property.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
			set
			{
				// The flag is raised only on a real difference and is never lowered by a setter.
				_bIsChanged |= !(_id == value);
				_id = value;
			}
		}

		/// <summary>
		/// Name property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">Name, cannot contain more than 100 characters.</exception>
		public virtual string Name
		{
			get { return _name; }
			set
			{
				// The check comes before the flag and field change, so a rejected Name leaves the
				// record untouched. Null is allowed.
				if (value != null && value.Length > 100) throw new ArgumentOutOfRangeException("Name", "Name value, cannot contain more than 100 characters");
				_bIsChanged |= !(_name == value);
				_name = value;
			}
		}

		/// <summary>
		/// Detail property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">Detail, cannot contain more than 500 characters.</exception>
		public virtual string Detail
		{
			get { return _detail; }
			set
			{
				// Detail has the widest limit in this class, 500 characters.
				if (value != null && value.Length > 500) throw new ArgumentOutOfRangeException("Detail", "Detail value, cannot contain more than 500 characters");
				_bIsChanged |= !(_detail == value);
				_detail = value;
			}
		}

		/// <summary>
		/// Parentid property.
		/// </summary>
		public virtual int Parentid
		{
			get { return _parentid; }
			set
			{
				// Parentid is a plain int, so a missing parent cannot be null. An unset value
				// reads 0.
				_bIsChanged |= !(_parentid == value);
				_parentid = value;
			}
		}

		/// <summary>
		/// Depthid property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">Depthid, cannot contain more than 100 characters.</exception>
		public virtual string Depthid
		{
			get { return _depthid; }
			set
			{
				if (value != null && value.Length > 100) throw new ArgumentOutOfRangeException("Depthid", "Depthid value, cannot contain more than 100 characters");
				_bIsChanged |= !(_depthid == value);
				_depthid = value;
			}
		}

		/// <summary>
		/// Gets or sets whether this instance is marked as deleted.
		/// </summary>
		public virtual bool IsDeleted
		{
			get { return _bIsDeleted; }
			set { _bIsDeleted = value; }
		}

		/// <summary>
		/// Gets whether this instance has changed
		/// </summary>
		public virtual bool IsChanged
		{
			get { return _bIsChanged; }
			set { _bIsChanged = value; }
		}

		override public bool Equals(Object obj)
		{
			// Compares Id only. Two new records that both still have Id 0 compare equal whatever
			// their names.
			if (this == obj) return true;

			Depart toCompare = null;
			try
			{
				toCompare = (Depart)obj;
			}
			catch (Exception)
			{
				return false;
			}

			if (toCompare == null) return false;
			if (this._id != toCompare.Id) return false;
			return true;
		}

		public override int GetHashCode()
		{
			int hash = 57;
			// Worked example: Id 4 gives 27 * 57 * 4 = 6156. Id 0 gives 0.
			hash = 27 * hash * this._id.GetHashCode();
			return hash;
		}

		#region ICloneable Members

		public virtual object Clone()
		{
			// Makes a shallow copy that keeps both flags of the source.
			return MemberwiseClone();
		}

		#endregion
	}
}
