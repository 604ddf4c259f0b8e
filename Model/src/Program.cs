/*
 * Models a program entry that holds a meeting id, a user name, start and end times, file details,
 * a description and a type, keyed by an integer Id, together with a list wrapper for batches of
 * them. Setters cap strings at 50, 100 or 255 characters. They raise the sticky IsChanged flag
 * only when the value really changes. IsDeleted is a plain flag that nothing in this class reads.
 * Identity rests on Id alone through Equals and GetHashCode. ProgramCollection wraps a given list
 * by reference and uses an empty List when none is given.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Model
{
	#region Program
	#region Class Member Declarations
	[Serializable]
	public class Program : ICloneable, IProgram
	{
		#region Constructors
		public Program() { }
		/// <summary>
		/// Id is not a parameter here, so it stays 0 and every instance built this way compares
		/// equal to any other with Id 0 until Id is assigned; fields are set without the setters'
		/// length checks.
		/// </summary>
		public Program(Nullable<Int32> pMeetingid, String pUserName, Nullable<DateTime> pStartTime, String pFileLength, Nullable<DateTime> pEndTime, String pDescription, String pFileName, String pType)
		{
			this._meetingid = pMeetingid;
			this._username = pUserName;
			this._starttime = pStartTime;
			this._filelength = pFileLength;
			this._endtime = pEndTime;
			this._description = pDescription;
			this._filename = pFileName;
			this._type = pType;
		}

		public Program(Int32 pId)
		{
			this._id = pId;
		}
		#endregion

		#region Public Properties

		public virtual Int32 Id
		{
			get { return _id; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._id != value;
				this._id = value;
			}
		}

		public virtual Nullable<Int32> Meetingid
		{
			get { return _meetingid; }
			set
			{
				// Lifted Nullable comparison: null over null is no change, while null to 5 or 5 to
				// null marks the object changed.
				this._bIsChanged = this._bIsChanged || this._meetingid != value;
				this._meetingid = value;
			}
		}

		public virtual String UserName
		{
			get { return _username; }
			set
			{
				if (value != null && value.Length >50)
					throw new System.ArgumentOutOfRangeException("UserName", "UserName value, cannot contain more than 50 characters");
				this._bIsChanged = this._bIsChanged || this._username != value;
				this._username = value;
			}
		}

		public virtual Nullable<DateTime> StartTime
		{
			get { return _starttime; }
			set
			{
				// DateTime equality compares ticks only, so replacing a time with an equal one of
				// a different Kind leaves IsChanged false.
				this._bIsChanged = this._bIsChanged || this._starttime != value;
				this._starttime = value;
			}
		}

		public virtual String FileLength
		{
			get { return _filelength; }
			set
			{
				if (value != null && value.Length >50)
					throw new System.ArgumentOutOfRangeException("FileLength", "FileLength value, cannot contain more than 50 characters");
				this._bIsChanged = this._bIsChanged || this._filelength != value;
				this._filelength = value;
			}
		}

		public virtual Nullable<DateTime> EndTime
		{
			get { return _endtime; }
			set
			{
				this._bIsChanged = this._bIsChanged || this._endtime != value;
				this._endtime = value;
			}
		}

		public virtual String Description
		{
			get { return _description; }
			set
			{
				// Description allows up to 255 characters: 255 passes, while 256 throws and keeps
				// the old value.
				if (value != null && value.Length >255)
					throw new System.ArgumentOutOfRangeException("Description", "Description value, cannot contain more than 255 characters");
				this._bIsChanged = this._bIsChanged || this._description != value;
				this._description = value;
			}
		}

		public virtual String FileName
		{
			get { return _filename; }
			set
			{
				// FileName has its own 100-character cap, unlike the 50-character fields.
				if (value != null && value.Length >100)
					throw new System.ArgumentOutOfRangeException("FileName", "FileName value, cannot contain more than 100 characters");
				this._bIsChanged = this._bIsChanged || this._filename != value;
				this._filename = value;
			}
		}

		public virtual String Type
		{
			get { return _type; }
			set
			{
				if (value != null && value.Length >50)
					throw new System.ArgumentOutOfRangeException("Type", "Type value, cannot contain more than 50 characters");
				this._bIsChanged = this._bIsChanged || this._type != value;
				this._type = value;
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

			Program rhs = null;
			try { rhs = (Program)obj;
			} catch (Exception ) { return false; }
			
			if (rhs == null) return false;			
			// Meeting id, times, names and file data play no part in equality.
			if (this._id != rhs.Id) return false;
			
			return true;
		}

		public override int GetHashCode() {
			int result = 57;
			// Id 10 gives 57*27*10 = 15390, so for Ids small enough not to overflow the hash is
			// 1539 times the Id.
			result = 27 * result * _id.GetHashCode();
			return result;
		}
		#endregion

		#region Cloneable #Region
		public virtual object Clone() {
			// Copies every field, including both flags; nullable fields are values and strings are
			// immutable, so later edits to the clone's properties do not reach the original.
			return base.MemberwiseClone();
		}
		#endregion

		#region Private _variables #Region
		protected Int32 _id;
		
		protected Nullable<Int32> _meetingid;
		
		protected String _username;
		
		protected Nullable<DateTime> _starttime;
		
		protected String _filelength;
		
		protected Nullable<DateTime> _endtime;
		
		protected String _description;
		
		protected String _filename;
		
		protected String _type;

		protected bool _bIsDeleted;

		protected bool _bIsChanged;
		#endregion
	}
	#endregion

	#region ProgramCollection
	[Serializable]
	public class ProgramCollection : IProgramCollection
	{
		#region Constructors
		public ProgramCollection()
		{
			this._arrayInternal = new List<Program>();
		}
		/// <summary>
		/// A non-null list is used as is, so its owner sees every Add and Clear made here; null
		/// becomes an empty List&lt;Program&gt;.
		/// </summary>
		public ProgramCollection(IList<Program> pSource)
		{
			this._arrayInternal = pSource;
			
			if (this._arrayInternal == null)
			{
				this._arrayInternal = new List<Program>();
			}
		}
		#endregion

		#region Implementation of IEntityCollection : ICollection
		public Program this[int index]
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
		
		/// <summary>
		/// Reports no built-in synchronization; callers that need to lock share SyncRoot, which is
		/// the wrapped list.
		/// </summary>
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
			// Needs a Program[] with room from index onward; the wrapped list does the copying and
			// any bounds errors.
			_arrayInternal.CopyTo((Program[])array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return _arrayInternal.GetEnumerator();
		}
		#endregion

		public void Add(Program pProgram)
		{
			_arrayInternal.Add(pProgram);
		}

		public void Clear()
		{
			_arrayInternal.Clear();
		}

		public IList<Program> GetList()
		{
			return _arrayInternal;
		}
		private IList<Program> _arrayInternal;
	}
	#endregion
	#endregion
}
