using System;

namespace Model
{
	/// <summary>
	/// Strongly-typed entity class of type SupervServices.
	/// SupervServices table maintains state informations of central calls.
	/// </summary>
	[Serializable]
	public class SupervServices : ICloneable, ISupervServices
	{
		protected int _id;
		protected int _stateflag;
		protected int _doflag;
		protected int _reasontype;

		/// <summary>
		/// These two flags are bookkeeping only. They take no part in Equals or GetHashCode, and
		/// every constructor leaves both false.
		/// </summary>
		protected bool _bIsDeleted;
		protected bool _bIsChanged;

		/// <summary>
		/// Initializes a new instance of the SupervServices class.
		/// </summary>
		public SupervServices()
		{
		}

		/// <summary>
		/// Initializes a new instance of the SupervServices class.
		/// </summary>
		/// <param name="pId">Id</param>
		/// <param name="pStateFlag">StateFlag</param>
		/// <param name="pDoFlag">DoFlag</param>
		/// <param name="pReasonType">ReasonType</param>
		public SupervServices(int pId, int pStateFlag, int pDoFlag, int pReasonType)
		{
			_id = pId;
			_stateflag = pStateFlag;
			_doflag = pDoFlag;
			_reasontype = pReasonType;
		}

		/// <summary>
		/// Initializes a new instance of the SupervServices class.
		/// To be used for Primary Keys only.
		/// </summary>
		public SupervServices(int pId) 
		{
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
				// Marks the record changed only when the new value differs. Nothing here ever
				// clears the flag, so callers reset it through IsChanged.
				_bIsChanged |= !(_id == value);
				_id = value;
			}
		}

		/// <summary>
		/// StateFlag property.
		/// </summary>
		public virtual int StateFlag
		{
			get { return _stateflag; }
			set
			{
				_bIsChanged |= !(_stateflag == value);
				_stateflag = value;
			}
		}

		/// <summary>
		/// DoFlag property.
		/// </summary>
		public virtual int DoFlag
		{
			get { return _doflag; }
			set
			{
				_bIsChanged |= !(_doflag == value);
				_doflag = value;
			}
		}

		/// <summary>
		/// ReasonType property.
		/// </summary>
		public virtual int ReasonType
		{
			get { return _reasontype; }
			set
			{
				_bIsChanged |= !(_reasontype == value);
				_reasontype = value;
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
			// Equality rests on Id alone, so a clone or a key-only instance with the same Id
			// compares equal. A null obj casts to null and returns false. Any other type fails the
			// cast and also returns false.
			if (this == obj) return true;

			SupervServices toCompare = null;
			try
			{
				toCompare = (SupervServices)obj;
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
			// Worked example: Id 2 gives 27 * 57 * 2 = 3078. Id 0 always hashes to 0.
			hash = 27 * hash * this._id.GetHashCode();
			return hash;
		}

		#region ICloneable Members

		public virtual object Clone()
		{
			// Makes a shallow copy that carries IsChanged and IsDeleted over along with the field
			// values.
			return MemberwiseClone();
		}

		#endregion
	}
}
