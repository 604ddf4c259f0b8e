/*
 * Holds one VoteItemtbl record: an Id, the Itemid it refers to, a creation date and an operator
 * name of up to 100 characters. Setters raise a change flag on any real difference, and the
 * operator setter rejects overlong text first. Equals, GetHashCode and Clone depend on the Id
 * alone.
 */
using System;
namespace Model
{
	#region Voteitemtbl
	/// <summary>
	/// Voteitemtbl:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class VoteItemtbl:ICloneable,IVoteItemtbl
	{
		#region Model

		protected int _id;
		protected int _itemid;
		/// <summary>
		/// Non-nullable, so the single-argument constructor leaves it at DateTime.MinValue.
		/// </summary>
		protected DateTime _datecreate;
		protected string _operator;
        protected bool _bIsDeleted = false;
        /// <summary>
        /// Raised by the setters and cleared only through IsChanged.
        /// </summary>
        protected bool _bIsChanged = false;
		#endregion


        #region Constructor

        public VoteItemtbl()
        {

        }

        public VoteItemtbl(
            int pItemid,
            DateTime pDatecreate,
			string pOperator)
        {
            this._itemid = pItemid;
            this._datecreate = pDatecreate;
            this._operator = pOperator;
        }

        /// <summary>
        /// Leaves Operator null; all constructors assign fields directly, so IsChanged starts
        /// false.
        /// </summary>
        public VoteItemtbl(
            int pItemid,
            DateTime pDatecreate)
        {
            this._itemid = pItemid;
            this._datecreate = pDatecreate;
        }

        public VoteItemtbl(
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
        /// 外键关联
        /// </summary>
		public virtual int Itemid
		{
            set 
            {
                if (_itemid != value) _bIsChanged = true;
                _itemid = value;
            }
            get { return _itemid; }
        }
        /// <summary>
        /// 日期时间
        /// </summary>
		public virtual DateTime Datecreate
		{
            set 
            {
                // DateTime equality compares ticks only, so a value that differs only in Kind does
                // not raise the flag.
                if (_datecreate != value) _bIsChanged = true;
                _datecreate = value;
            }
            get { return _datecreate; }
        }
        /// <summary>
        /// 操作者
        /// </summary>
		public virtual string Operator
		{
            set
            {
                // Null passes; 100 characters are stored, while 101 throw before the field or the
                // flag changes.
                if (value != null && value.Length > 100)
                    throw new ArgumentOutOfRangeException("Operator", "Operator value, cannot contain more than 100 characters");
                if (_operator != value) _bIsChanged = true;
                _operator = value;                                
            }
            get { return _operator; }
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

            VoteItemtbl ctoVoteItemtbl = null;
            try
            {
                // A non-VoteItemtbl argument makes this cast throw, which is caught as false; a
                // null argument casts to null and is rejected below.
                ctoVoteItemtbl = (VoteItemtbl)obj;
            }
            catch (Exception e)
            {
                return false;
            }
            if (ctoVoteItemtbl == null)
                return false;


            return (this._id == ctoVoteItemtbl.Id);
        }

        public override int GetHashCode()
        {
            int Key = 57;
            // Id 4 gives 27 * 57 * 4 = 6156, so records that are equal by Id hash alike.
            Key = 27 * Key * this._id.GetHashCode();
            return Key;
        }

        #endregion

        #region ICloneable Members

        public virtual object Clone()
        {
            // Shallow copy carrying both flags, so the clone Equals its source by Id.
            return MemberwiseClone();
        }

        #endregion
	}
	#endregion
}
