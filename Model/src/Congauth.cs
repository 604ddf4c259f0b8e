using System;

namespace Model
{
	/// <summary>
	/// Strongly-typed entity class of type Congauth.
	/// Congauth table maintains monitoring rights information.
	/// </summary>
	[Serializable]
	public class Congauth : ICloneable, ICongauth
	{
		protected int _id;
		protected string _roomid;
		protected string _nodename;

		protected bool _bIsDeleted;
		protected bool _bIsChanged;

		/// <summary>
		/// Initializes a new instance of the Congauth class.
		/// </summary>
		public Congauth()
		{
		}

		/// <summary>
		/// Initializes a new instance of the Congauth class.
		/// </summary>
		/// <param name="pRoomid">Roomid</param>
		/// <param name="pNodename">Nodename</param>
		public Congauth(string pRoomid, string pNodename)
		{
			// Assigns fields directly, bypassing the 50-character limits, and leaves Id at 0 and
			// IsChanged false.
			_roomid = pRoomid;
			_nodename = pNodename;
		}

		/// <summary>
		/// Initializes a new instance of the Congauth class.
		/// To be used for Primary Keys only.
		/// </summary>
		public Congauth(int pId) 
		{
			// Only the key is set, so this instance equals any Congauth with the same Id.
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
				_bIsChanged |= !(_id == value);
				_id = value;
			}
		}

		/// <summary>
		/// Roomid property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">Roomid, cannot contain more than 50 characters.</exception>
		public virtual string Roomid
		{
			get { return _roomid; }
			set
			{
				// Roomid is a string of up to 50 characters, while MeetingRoom.Meetingid is an
				// int, so matching the two needs a conversion. A rejected value leaves the record
				// untouched.
				if (value != null && value.Length > 50) throw new ArgumentOutOfRangeException("Roomid", "Roomid value, cannot contain more than 50 characters");
				_bIsChanged |= !(_roomid == value);
				_roomid = value;
			}
		}

		/// <summary>
		/// Nodename property.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">Nodename, cannot contain more than 50 characters.</exception>
		public virtual string Nodename
		{
			get { return _nodename; }
			set
			{
				if (value != null && value.Length > 50) throw new ArgumentOutOfRangeException("Nodename", "Nodename value, cannot contain more than 50 characters");
				_bIsChanged |= !(_nodename == value);
				_nodename = value;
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
			// Equality uses Id only, not Roomid or Nodename. A null obj returns false, and an
			// object of another type fails the cast and returns false.
			if (this == obj) return true;

			Congauth toCompare = null;
			try
			{
				toCompare = (Congauth)obj;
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
			// Worked example: Id 1 gives 27 * 57 * 1 = 1539. Id 0 gives 0.
			hash = 27 * hash * this._id.GetHashCode();
			return hash;
		}

		#region ICloneable Members

		public virtual object Clone()
		{
			// Makes a shallow copy that carries both flags over.
			return MemberwiseClone();
		}

		#endregion
	}
}
