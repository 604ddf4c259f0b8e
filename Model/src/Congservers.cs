/*
 * Holds one Congservers record: an integer Id and a node name of at most 50 characters. The Id and
 * Nodename setters raise a change flag whenever they store a different value, and a separate
 * delete flag is never touched by them. Equality and hashing use only the Id, and Clone returns a
 * shallow copy that keeps both flags.
 */
using System;
namespace Model
{
	#region Congservers
	/// <summary>
	/// Congservers:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Congservers:ICloneable,ICongservers
	{
		#region Model

		protected int _id;
		protected string _nodename;
        protected bool _bIsDeleted = false;
        /// <summary>
        /// Raised by the property setters and never cleared by this class; only the IsChanged
        /// setter can reset it. Constructors write fields directly, so a new instance starts with
        /// it false.
        /// </summary>
        protected bool _bIsChanged = false;
		#endregion


        #region Constructor

        public Congservers()
        {

        }

        public Congservers(
            string pNodename)
        {
            this._nodename = pNodename;
        }

        public Congservers(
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
		public virtual string Nodename
		{
            set
            {
                // The length check runs before the comparison, so a 51-character value throws and
                // leaves both the name and the change flag as they were; null passes the check.
                if (value != null && value.Length > 50)
                    throw new ArgumentOutOfRangeException("Nodename", "Nodename value, cannot contain more than 50 characters");
                if (_nodename != value) _bIsChanged = true;
                _nodename = value;                                
            }
            get { return _nodename; }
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

            Congservers ctoCongservers = null;
            try
            {
                ctoCongservers = (Congservers)obj;
            }
            catch (Exception e)
            {
                return false;
            }
            if (ctoCongservers == null)
                return false;


            return (this._id == ctoCongservers.Id);
        }

        public override int GetHashCode()
        {
            int Key = 57;
            // Yields 1539 times the Id (Id 2 gives 3078, Id 0 gives 0), so instances that are
            // equal by Id always hash alike.
            Key = 27 * Key * this._id.GetHashCode();
            return Key;
        }

        #endregion

        #region ICloneable Members

        public virtual object Clone()
        {
            return MemberwiseClone();
        }

        #endregion
	}
	#endregion
}
