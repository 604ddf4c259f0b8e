/*
 * Holds one Meetinglog record: an integer Id, a Meetingid kept as text of up to 50 characters, a
 * Username of up to 300, an optional BeTime and an optional Flag. Setters raise a change flag only
 * on a real difference, and the string setters reject overlong text first. Equality, hashing and
 * cloning depend on the Id alone.
 */
using System;
namespace Model
{
	#region Meetinglog
	/// <summary>
	/// Meetinglog:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Meetinglog:ICloneable,IMeetinglog
	{
		#region Model

		protected int _id;
		protected string _meetingid;
		protected string _username;
		protected DateTime? _betime;
		protected int? _flag;
        protected bool _bIsDeleted = false;
        /// <summary>
        /// Never reset by this class except through the IsChanged setter.
        /// </summary>
        protected bool _bIsChanged = false;
		#endregion


        #region Constructor

        public Meetinglog()
        {

        }

        /// <summary>
        /// Id is not a parameter, so a record built here keeps Id 0 and equals any other instance
        /// still at 0 until Id is assigned.
        /// </summary>
        public Meetinglog(
            string pMeetingid, 
            string pUsername, 
            DateTime? pBeTime, 
			int? pFlag)
        {
            this._meetingid = pMeetingid;
            this._username = pUsername;
            this._betime = pBeTime;
            this._flag = pFlag;
        }

        public Meetinglog(
            int pId)
        {
            this._id = pId;
        }

        #endregion

 
        #region Public Properties

		public virtual int Id
		{
            set 
            {
                if (_id != value) _bIsChanged = true;
                _id = value;
            }
            get { return _id; }
        }
        /// <summary>
        /// 会议号
        /// </summary>
		public virtual string Meetingid
		{
            set
            {
                if (value != null && value.Length > 50)
                    throw new ArgumentOutOfRangeException("Meetingid", "Meetingid value, cannot contain more than 50 characters");
                if (_meetingid != value) _bIsChanged = true;
                _meetingid = value;                                
            }
            get { return _meetingid; }
        }
        /// <summary>
        /// 用户名
        /// </summary>
		public virtual string Username
		{
            set
            {
                // The larger 300-character limit applies only to non-null text; 301 characters
                // throw before the field or the flag changes.
                if (value != null && value.Length > 300)
                    throw new ArgumentOutOfRangeException("Username", "Username value, cannot contain more than 300 characters");
                if (_username != value) _bIsChanged = true;
                _username = value;                                
            }
            get { return _username; }
        }
        /// <summary>
        /// 起始时间
        /// </summary>
		public virtual DateTime? BeTime
		{
            set 
            {
                if (_betime != value) _bIsChanged = true;
                _betime = value;
            }
            get { return _betime; }
        }
        /// <summary>
        /// 进入退出，1为进入，0为退出
        /// </summary>
		public virtual int? Flag
		{
            set 
            {
                // Lifted comparison on int?: changing null to 0 counts as a change, and null to
                // null does not.
                if (_flag != value) _bIsChanged = true;
                _flag = value;
            }
            get { return _flag; }
        }
        /// <summary>
        /// 是否删除
        /// </summary>
		public virtual bool IsDeleted
		{
            set { _bIsDeleted = value; }
            get { return _bIsDeleted; }
        }

        /// <summary>
        /// 记录是否改变
        /// </summary>
        public virtual bool IsChanged
        {
            get { return _bIsChanged; }
            set { _bIsChanged = value; }
        }

        #endregion

        #region Instance Method

        public override bool Equals(object obj)
        {
            // Same pattern as the other records: a reference match comes first, then a caught cast
            // failure or a null argument yields false; otherwise the Ids decide.
            if (this == obj) return true;

            Meetinglog ctoMeetinglog = null;
            try
            {
                ctoMeetinglog = (Meetinglog)obj;
            }
            catch (Exception e)
            {
                return false;
            }
            if (ctoMeetinglog == null)
                return false;


            return (this._id == ctoMeetinglog.Id);
        }

        public override int GetHashCode()
        {
            int Key = 57;
            // The result is 1539 times the Id, so Id 10 gives 15390.
            Key = 27 * Key * this._id.GetHashCode();
            return Key;
        }

        #endregion

        #region ICloneable Members

        public virtual object Clone()
        {
            // Shallow copy that also copies IsChanged, so a clone of an edited record starts out
            // changed.
            return MemberwiseClone();
        }

        #endregion
	}
	#endregion
}
