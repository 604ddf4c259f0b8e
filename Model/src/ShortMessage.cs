/*
 * Represents a short message between two users, optionally tied to a room, with a send time and an
 * integer flag, plus a collection wrapper. Three constructors build a full message, a message with
 * no room (Roomid left null) and a key-only instance that carries just Msgid. Setters enforce
 * 30-character user names and a 200-character body. They mark the object changed only when a value
 * differs, and the flag stays set until the caller clears it. Equals and GetHashCode look only at
 * Msgid.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Model
{
	#region ShortMessage
	#region Class Member Declarations
	[Serializable]
	public class ShortMessage : ICloneable, IShortMessage
	{
		#region Constructors
		public ShortMessage() { }
		/// <summary>
		/// Msgid is not set here and stays 0 until assigned; the length limits are not checked on
		/// this path.
		/// </summary>
		public ShortMessage(Nullable<Int32> pRoomid, String pFromUser, String pToUser, String pMessage, DateTime pSendTime, Int32 pFlag)
		{
			this._roomid = pRoomid;
			this._fromuser = pFromUser;
			this._touser = pToUser;
			this._message = pMessage;
			this._sendtime = pSendTime;
			this._flag = pFlag;
		}

		/// <summary>
		/// Same as the full constructor except Roomid, which stays null.
		/// </summary>
		public ShortMessage(String pFromUser, String pToUser, String pMessage, DateTime pSendTime, Int32 pFlag)
		{
			this._fromuser = pFromUser;
			this._touser = pToUser;
			this._message = pMessage;
			this._sendtime = pSendTime;
			this._flag = pFlag;
		}

		/// <summary>
		/// Key-only instance: strings stay null, Flag stays 0 and SendTime stays DateTime.MinValue.
		/// </summary>
		public ShortMessage(Int32 pMsgid)
		{
			this._msgid = pMsgid;
		}
		#endregion

		#region Public Properties

		public virtual Int32 Msgid
		{
			get { return _msgid; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._msgid != value;
				this._msgid = value;
			}
		}

		public virtual Nullable<Int32> Roomid
		{
			get { return _roomid; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._roomid != value;
				this._roomid = value;
			}
		}

		public virtual String FromUser
		{
			get { return _fromuser; }
			set
			{
				// Null is allowed; 31 characters throws before anything changes.
				if (value != null && value.Length >30)
					throw new System.ArgumentOutOfRangeException("FromUser", "FromUser value, cannot contain more than 30 characters");
				this._bIsChanged = this._bIsChanged || this._fromuser != value;
				this._fromuser = value;
			}
		}

		public virtual String ToUser
		{
			get { return _touser; }
			set
			{
				if (value != null && value.Length >30)
					throw new System.ArgumentOutOfRangeException("ToUser", "ToUser value, cannot contain more than 30 characters");
				this._bIsChanged = this._bIsChanged || this._touser != value;
				this._touser = value;
			}
		}

		public virtual String Message
		{
			get { return _message; }
			set
			{
				// A 200-character body passes; 201 throws ArgumentOutOfRangeException naming
				// Message.
				if (value != null && value.Length >200)
					throw new System.ArgumentOutOfRangeException("Message", "Message value, cannot contain more than 200 characters");
				this._bIsChanged = this._bIsChanged || this._message != value;
				this._message = value;
			}
		}

		public virtual DateTime SendTime
		{
			get { return _sendtime; }
			set
			{
				// SendTime is not nullable, so setting DateTime.MinValue on a default instance is
				// no change and leaves the flag alone.
				this._bIsChanged = this._bIsChanged || this._sendtime != value;
				this._sendtime = value;
			}
		}

		public virtual Int32 Flag
		{
			get { return _flag; }
			set
			{
				// Any integer is accepted; no range is enforced on Flag.
				this._bIsChanged = this._bIsChanged || this._flag != value;
				this._flag = value;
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

			ShortMessage rhs = null;
			try { rhs = (ShortMessage)obj;
			} catch (Exception ) { return false; }
			
			if (rhs == null) return false;			
			// Text, users and time are ignored here, so messages still carrying Msgid 0 compare
			// equal to each other.
			if (this._msgid != rhs.Msgid) return false;
			
			return true;
		}

		public override int GetHashCode() {
			int result = 57;
			// Msgid 2 hashes to 57*27*2 = 3078.
			result = 27 * result * _msgid.GetHashCode();
			return result;
		}
		#endregion

		#region Cloneable #Region
		public virtual object Clone() {
			return base.MemberwiseClone();
		}
		#endregion

		#region Private _variables #Region
		protected Int32 _msgid;
		
		protected Nullable<Int32> _roomid;
		
		protected String _fromuser;
		
		protected String _touser;
		
		protected String _message;
		
		protected DateTime _sendtime;
		
		protected Int32 _flag;

		protected bool _bIsDeleted;

		protected bool _bIsChanged;
		#endregion
	}
	#endregion

	#region ShortMessageCollection
	[Serializable]
	public class ShortMessageCollection : IShortMessageCollection
	{
		#region Constructors
		public ShortMessageCollection()
		{
			this._arrayInternal = new List<ShortMessage>();
		}
		public ShortMessageCollection(IList<ShortMessage> pSource)
		{
			// The given list is shared, not copied; only a null source gets a new empty List.
			this._arrayInternal = pSource;
			
			if (this._arrayInternal == null)
			{
				this._arrayInternal = new List<ShortMessage>();
			}
		}
		#endregion

		#region Implementation of IEntityCollection : ICollection
		public ShortMessage this[int index]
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
			// Throws InvalidCastException unless array is a ShortMessage[].
			_arrayInternal.CopyTo((ShortMessage[])array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return _arrayInternal.GetEnumerator();
		}
		#endregion

		public void Add(ShortMessage pShortMessage)
		{
			_arrayInternal.Add(pShortMessage);
		}

		public void Clear()
		{
			_arrayInternal.Clear();
		}

		public IList<ShortMessage> GetList()
		{
			return _arrayInternal;
		}
		private IList<ShortMessage> _arrayInternal;
	}
	#endregion
	#endregion
}
