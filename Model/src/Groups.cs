/*
 * Holds one Groups record keyed by Groupid, with a group name, notes and a ContractUser, each text
 * limited to 50 characters. Setters raise a change flag only when the stored value differs, and
 * the delete flag is set apart from it. Equals, GetHashCode and Clone all depend on Groupid alone.
 */
using System;
namespace Model
{
	#region Groups
	/// <summary>
	/// Groups:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Groups:ICloneable,IGroups
	{
		#region Model

		protected int _groupid;
		protected string _groupname;
		protected string _notes;
		protected string _contractuser;
        protected bool _bIsDeleted = false;
        protected bool _bIsChanged = false;
		#endregion


        #region Constructor

        public Groups()
        {

        }

        public Groups(
            string pGroupName, 
            string pNotes, 
			string pContractUser)
        {
            this._groupname = pGroupName;
            this._notes = pNotes;
            this._contractuser = pContractUser;
        }

        /// <summary>
        /// Leaves Notes null. Like the three-argument form, it writes fields directly, bypassing
        /// the 50-character checks and leaving the change flag false.
        /// </summary>
        public Groups(
            string pGroupName, 
			string pContractUser)
        {
            this._groupname = pGroupName;
            this._contractuser = pContractUser;
        }

        public Groups(
            int pGroupid)
        {
            this._groupid = pGroupid;
        }

        #endregion

 
        #region Public Properties

		public virtual int Groupid
		{
            set 
            {
                if (_groupid != value) _bIsChanged = true;
                _groupid = value;
            }
            get { return _groupid; }
        }
		public virtual string GroupName
		{
            set
            {
                if (value != null && value.Length > 50)
                    throw new ArgumentOutOfRangeException("GroupName", "GroupName value, cannot contain more than 50 characters");
                if (_groupname != value) _bIsChanged = true;
                _groupname = value;                                
            }
            get { return _groupname; }
        }
		public virtual string Notes
		{
            set
            {
                // The limit applies to non-null values only: 50 characters are stored, while 51
                // throw and leave the old notes and the flag untouched.
                if (value != null && value.Length > 50)
                    throw new ArgumentOutOfRangeException("Notes", "Notes value, cannot contain more than 50 characters");
                if (_notes != value) _bIsChanged = true;
                _notes = value;                                
            }
            get { return _notes; }
        }
		public virtual string ContractUser
		{
            set
            {
                if (value != null && value.Length > 50)
                    throw new ArgumentOutOfRangeException("ContractUser", "ContractUser value, cannot contain more than 50 characters");
                if (_contractuser != value) _bIsChanged = true;
                _contractuser = value;                                
            }
            get { return _contractuser; }
        }
        /// <summary>
        /// 是否删除
        /// </summary>
		public virtual bool IsDeleted
		{
            // Marking a record deleted leaves IsChanged as it was; the two flags are independent.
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

            Groups ctoGroups = null;
            try
            {
                // A cast from a non-Groups object throws, and the catch turns that into false; a
                // null argument casts without error and is rejected by the next check.
                ctoGroups = (Groups)obj;
            }
            catch (Exception e)
            {
                return false;
            }
            if (ctoGroups == null)
                return false;


            return (this._groupid == ctoGroups.Groupid);
        }

        public override int GetHashCode()
        {
            int Key = 57;
            // Groupid 3 gives 27 * 57 * 3 = 4617; equal Groupids always give equal hashes, which
            // matches Equals.
            Key = 27 * Key * this._groupid.GetHashCode();
            return Key;
        }

        #endregion

        #region ICloneable Members

        public virtual object Clone()
        {
            // The copy keeps Groupid, so the clone Equals its source.
            return MemberwiseClone();
        }

        #endregion
	}
	#endregion
}
