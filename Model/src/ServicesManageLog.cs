using System;

namespace Model
{
	/// <summary>
	/// Strongly-typed entity class of type ServicesManageLog.
	/// ServicesManageLog table records all actions which are did towards the server and actions which are did towards the central calls.
	/// </summary>
	[Serializable]
	public class ServicesManageLog : ICloneable, IServicesManageLog
	{
		protected int _id;
		protected int _operationtype;
		protected int _reasontype;
		protected DateTime _dotime;
		protected string _note;
		protected int _successflag;

		protected bool _bIsDeleted;
		protected bool _bIsChanged;

		/// <summary>
		/// Initializes a new instance of the ServicesManageLog class.
		/// </summary>
		public ServicesManageLog()
		{
		}

		/// <summary>
		/// Initializes a new instance of the ServicesManageLog class.
		/// </summary>
		/// <param name="pOperationType">OperationType</param>
		/// <param name="pReasonType">ReasonType</param>
		/// <param name="pDoTime">DoTime</param>
		/// <param name="pNote">Note</param>
		/// <param name="pSuccessFlag">SuccessFlag</param>
		public ServicesManageLog(int pOperationType, int pReasonType, DateTime pDoTime, string pNote, int pSuccessFlag)
		{
			// Assigns fields directly, so a Note passed here is not held to the 200-character
			// limit. IsChanged stays false, and Id stays 0 until it is set.
			_operationtype = pOperationType;
			_reasontype = pReasonType;
			_dotime = pDoTime;
			_note = pNote;
			_successflag = pSuccessFlag;
		}

		/// <summary>
		/// Initializes a new instance of the ServicesManageLog class.
		/// </summary>
		/// <param name="pOperationType">OperationType</param>
		/// <param name="pReasonType">ReasonType</param>
		/// <param name="pDoTime">DoTime</param>
		/// <param name="pSuccessFlag">SuccessFlag</param>
		public ServicesManageLog(int pOperationType, int pReasonType, DateTime pDoTime, int pSuccessFlag)
		{
			// Same as the overload above, except that Note stays null.
			_operationtype = pOperationType;
			_reasontype = pReasonType;
			_dotime = pDoTime;
			_successflag = pSuccessFlag;
		}

		/// <summary>
		/// Initializes a new instance of the ServicesManageLog class.
		/// To be used for Primary Keys only.
		/// </summary>
		public ServicesManageLog(int pId) 
		{
			// Only the key is set, so this instance equals any ServicesManageLog with the same Id.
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
				// The flag is raised only on a real difference and never lowered here. Callers
				// reset it through IsChanged.
				_bIsChanged |= !(_id == value);
				_id = value;
			}
		}

		/// <summary>
		/// OperationType property.
		/// </summary>
		public virtual int OperationType
		{
			get { return _operationtype; }
			set
			{
				_bIsChanged |= !(_operationtype == value);
				_operationtype = value;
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
		/// DoTime property.
		/// </summary>
		public virtual DateTime DoTime
		{
			get { return _dotime; }
			set
			{
				// DateTime equality compares ticks only, so a value that differs only in Kind does
				// not mark the record changed.
				_bIsChanged |= !(_dotime == value);
				_dotime = value;
			}
		}

		/// <summary>
		/// Note property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">Note, cannot contain more than 200 characters.</exception>
		public virtual string Note
		{
			get { return _note; }
			set
			{
				// The length check runs before the flag and the field are touched, so a rejected
				// Note leaves the record as it was. Null is allowed, and exactly 200 characters is
				// accepted.
				if (value != null && value.Length > 200) throw new ArgumentOutOfRangeException("Note", "Note value, cannot contain more than 200 characters");
				_bIsChanged |= !(_note == value);
				_note = value;
			}
		}

		/// <summary>
		/// SuccessFlag property.
		/// </summary>
		public virtual int SuccessFlag
		{
			get { return _successflag; }
			set
			{
				_bIsChanged |= !(_successflag == value);
				_successflag = value;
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
			// Compares by Id only. A null obj returns false after the cast, and an object of
			// another type fails the cast and returns false.
			if (this == obj) return true;

			ServicesManageLog toCompare = null;
			try
			{
				toCompare = (ServicesManageLog)obj;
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
			// Worked example: Id 3 gives 27 * 57 * 3 = 4617. Every record with Id 0 hashes to 0.
			hash = 27 * hash * this._id.GetHashCode();
			return hash;
		}

		#region ICloneable Members

		public virtual object Clone()
		{
			// Makes a shallow copy that keeps the IsChanged and IsDeleted flags of the source.
			return MemberwiseClone();
		}

		#endregion
	}
}
