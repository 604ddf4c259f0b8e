/*
 * Holds one PeriodicMeeting record: an Id, the meeting it repeats, an optional next start time, a
 * required stop time, and three integers Type, Value and Flag. Every setter raises the change flag
 * when it stores a different value. None validates range, so any int is accepted for Type, Value
 * and Flag. Equality and hashing use the Id alone, and Clone makes a shallow copy.
 */
using System;
namespace Model
{
	#region PeriodicMeeting
	/// <summary>
	/// PeriodicMeeting:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class PeriodicMeeting:ICloneable,IPeriodicMeeting
	{
		#region Model

		protected int _id;
		protected int _meetingid;
		protected DateTime? _nextstarttime;
		/// <summary>
		/// Non-nullable, so an instance built without a stop time holds DateTime.MinValue.
		/// </summary>
		protected DateTime _stoptime;
		protected int _type;
		protected int _value;
		protected int _flag;
        protected bool _bIsDeleted = false;
        /// <summary>
        /// Raised only by setters on an actual difference; constructors assign fields directly and
        /// leave it false.
        /// </summary>
        protected bool _bIsChanged = false;
		#endregion


        #region Constructor

        public PeriodicMeeting()
        {

        }

        public PeriodicMeeting(
            int pMeetingid, 
            DateTime? pNextStartTime, 
            DateTime pStopTime, 
            int pType, 
            int pValue, 
			int pFlag)
        {
            this._meetingid = pMeetingid;
            this._nextstarttime = pNextStartTime;
            this._stoptime = pStopTime;
            this._type = pType;
            this._value = pValue;
            this._flag = pFlag;
        }

        /// <summary>
        /// Same as the six-argument form, but leaves NextStartTime null.
        /// </summary>
        public PeriodicMeeting(
            int pMeetingid, 
            DateTime pStopTime, 
            int pType, 
            int pValue, 
			int pFlag)
        {
            this._meetingid = pMeetingid;
            this._stoptime = pStopTime;
            this._type = pType;
            this._value = pValue;
            this._flag = pFlag;
        }

        /// <summary>
        /// Only the Id is set; StopTime stays DateTime.MinValue and the integers stay 0.
        /// </summary>
        public PeriodicMeeting(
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
		public virtual int Meetingid
		{
            set 
            {
                if (_meetingid != value) _bIsChanged = true;
                _meetingid = value;
            }
            get { return _meetingid; }
        }
        /// <summary>
        /// 下一个开始时间
        /// </summary>
		public virtual DateTime? NextStartTime
		{
            set 
            {
                // Nullable comparison: setting null over null leaves the flag down, while any
                // switch between null and a time raises it.
                if (_nextstarttime != value) _bIsChanged = true;
                _nextstarttime = value;
            }
            get { return _nextstarttime; }
        }
		public virtual DateTime StopTime
		{
            set 
            {
                // DateTime equality compares ticks only, so a value that differs only in Kind
                // counts as unchanged.
                if (_stoptime != value) _bIsChanged = true;
                _stoptime = value;
            }
            get { return _stoptime; }
        }
        /// <summary>
        /// 周期类型，1：按天；2：周；3：月
        /// </summary>
		public virtual int Type
		{
            set 
            {
                if (_type != value) _bIsChanged = true;
                _type = value;
            }
            get { return _type; }
        }
        /// <summary>
        /// 结束数值
        /// </summary>
		public virtual int Value
		{
            set 
            {
                if (_value != value) _bIsChanged = true;
                _value = value;
            }
            get { return _value; }
        }
		public virtual int Flag
		{
            set 
            {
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
            if (this == obj) return true;

            PeriodicMeeting ctoPeriodicMeeting = null;
            try
            {
                // A failed cast from another type is caught and reported as false; null passes the
                // cast and is rejected by the next check.
                ctoPeriodicMeeting = (PeriodicMeeting)obj;
            }
            catch (Exception e)
            {
                return false;
            }
            if (ctoPeriodicMeeting == null)
                return false;


            return (this._id == ctoPeriodicMeeting.Id);
        }

        public override int GetHashCode()
        {
            int Key = 57;
            // Id 1 gives 1539, and every instance whose Id is still 0 hashes to 0.
            Key = 27 * Key * this._id.GetHashCode();
            return Key;
        }

        #endregion

        #region ICloneable Members

        public virtual object Clone()
        {
            // Copies the nullable and DateTime fields by value, along with both flags.
            return MemberwiseClone();
        }

        #endregion
	}
	#endregion
}
