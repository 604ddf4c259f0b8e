/*
 * Holds one Users record: login and display names, a password string, contact details, an optional
 * Departid, a string Depthid, a rank text, and integers for user type, meeting permission, address
 * book use, and meeting room and attendee amounts. Every setter raises the change flag when the
 * stored value actually differs. The text setters first reject values over their length limit,
 * which is 100 characters for most and 500 for Rank. Equality and hashing depend only on the Id,
 * and Clone yields a shallow copy that carries both flags.
 */
using System;
namespace Model
{
	#region Users
	/// <summary>
	/// Users:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Users:ICloneable,IUsers
	{
		#region Model

		protected int _id;
		protected string _username;
		protected string _truename;
		protected string _userpwd;
		protected int? _departid;
		protected string _usermail;
		protected string _address;
		protected string _usertel;
		protected string _mobile;
		/// <summary>
		/// The explicit 0 matches the int default, as does the one on _addmeetingpermissions; only
		/// the full constructor overwrites them.
		/// </summary>
		protected int _usertype = 0;
		protected string _depthid;
		protected string _rank;
		protected int _addmeetingpermissions = 0;
		protected int _useorganizationaddressbook;
		protected int _amountofmeetingrooms;
		protected int _amountofattendee;
        protected bool _bIsDeleted = false;
        /// <summary>
        /// Set by setters on a difference and cleared only through the IsChanged setter.
        /// </summary>
        protected bool _bIsChanged = false;
		#endregion


        #region Constructor

        public Users()
        {

        }

        /// <summary>
        /// Takes every column except Id, which stays 0 until the setter assigns it. Fields are
        /// written directly, so no length check runs here, and IsChanged starts false even though
        /// every value was supplied.
        /// </summary>
        public Users(
            string pUserName, 
            string pTrueName, 
            string pUserPwd, 
            int? pDepartid, 
            string pUserMail, 
            string pAddress, 
            string pUserTel, 
            string pMobile, 
            int pUserType, 
            string pDepthid, 
            string pRank, 
            int pAddMeetingPermissions, 
            int pUseOrganizationAddressBook, 
            int pAmountOfMeetingrooms, 
			int pAmountOfAttendee)
        {
            this._username = pUserName;
            this._truename = pTrueName;
            this._userpwd = pUserPwd;
            this._departid = pDepartid;
            this._usermail = pUserMail;
            this._address = pAddress;
            this._usertel = pUserTel;
            this._mobile = pMobile;
            this._usertype = pUserType;
            this._depthid = pDepthid;
            this._rank = pRank;
            this._addmeetingpermissions = pAddMeetingPermissions;
            this._useorganizationaddressbook = pUseOrganizationAddressBook;
            this._amountofmeetingrooms = pAmountOfMeetingrooms;
            this._amountofattendee = pAmountOfAttendee;
        }

        /// <summary>
        /// Sets only UserName; the other strings stay null, Departid stays null and every int stays
        /// 0.
        /// </summary>
        public Users(
            string pUserName)
        {
            this._username = pUserName;
        }

        /// <summary>
        /// Builds an instance that Equals any other Users with the same Id, whatever its other
        /// fields hold.
        /// </summary>
        public Users(
            int pId)
        {
            this._id = pId;
        }

        #endregion

 
        #region Public Properties

        /// <summary>
        /// ID
        /// </summary>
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
        /// 用户名
        /// </summary>
		public virtual string UserName
		{
            set
            {
                // Null is allowed; a 101-character name throws ArgumentOutOfRangeException and
                // leaves the old name and the flag as they were.
                if (value != null && value.Length > 100)
                    throw new ArgumentOutOfRangeException("UserName", "UserName value, cannot contain more than 100 characters");
                if (_username != value) _bIsChanged = true;
                _username = value;                                
            }
            get { return _username; }
        }
		public virtual string TrueName
		{
            set
            {
                if (value != null && value.Length > 100)
                    throw new ArgumentOutOfRangeException("TrueName", "TrueName value, cannot contain more than 100 characters");
                if (_truename != value) _bIsChanged = true;
                _truename = value;                                
            }
            get { return _truename; }
        }
		public virtual string UserPwd
		{
            set
            {
                // Stored exactly as given; the only check is the 100-character limit on non-null
                // text.
                if (value != null && value.Length > 100)
                    throw new ArgumentOutOfRangeException("UserPwd", "UserPwd value, cannot contain more than 100 characters");
                if (_userpwd != value) _bIsChanged = true;
                _userpwd = value;                                
            }
            get { return _userpwd; }
        }
		public virtual int? Departid
		{
            set 
            {
                // Nullable comparison: null to null is no change, while null to 0, or 0 to null,
                // raises the flag.
                if (_departid != value) _bIsChanged = true;
                _departid = value;
            }
            get { return _departid; }
        }
		public virtual string UserMail
		{
            set
            {
                if (value != null && value.Length > 100)
                    throw new ArgumentOutOfRangeException("UserMail", "UserMail value, cannot contain more than 100 characters");
                if (_usermail != value) _bIsChanged = true;
                _usermail = value;                                
            }
            get { return _usermail; }
        }
        /// <summary>
        /// 地址
        /// </summary>
		public virtual string Address
		{
            set
            {
                if (value != null && value.Length > 100)
                    throw new ArgumentOutOfRangeException("Address", "Address value, cannot contain more than 100 characters");
                if (_address != value) _bIsChanged = true;
                _address = value;                                
            }
            get { return _address; }
        }
		public virtual string UserTel
		{
            set
            {
                if (value != null && value.Length > 100)
                    throw new ArgumentOutOfRangeException("UserTel", "UserTel value, cannot contain more than 100 characters");
                if (_usertel != value) _bIsChanged = true;
                _usertel = value;                                
            }
            get { return _usertel; }
        }
		public virtual string Mobile
		{
            set
            {
                if (value != null && value.Length > 100)
                    throw new ArgumentOutOfRangeException("Mobile", "Mobile value, cannot contain more than 100 characters");
                if (_mobile != value) _bIsChanged = true;
                _mobile = value;                                
            }
            get { return _mobile; }
        }
        /// <summary>
        /// 用户类型 0：普通用户，1：电话会议用户，2：视频会议用户
        /// </summary>
		public virtual int UserType
		{
            set 
            {
                // Any int is stored; the setter does not restrict UserType to a fixed set of
                // values.
                if (_usertype != value) _bIsChanged = true;
                _usertype = value;
            }
            get { return _usertype; }
        }
        /// <summary>
        /// 部门ID号（子帐户）
        /// </summary>
		public virtual string Depthid
		{
            set
            {
                if (value != null && value.Length > 100)
                    throw new ArgumentOutOfRangeException("Depthid", "Depthid value, cannot contain more than 100 characters");
                if (_depthid != value) _bIsChanged = true;
                _depthid = value;                                
            }
            get { return _depthid; }
        }
		public virtual string Rank
		{
            set
            {
                // Rank has the widest limit in this class: 500 characters pass and 501 throw.
                if (value != null && value.Length > 500)
                    throw new ArgumentOutOfRangeException("Rank", "Rank value, cannot contain more than 500 characters");
                if (_rank != value) _bIsChanged = true;
                _rank = value;                                
            }
            get { return _rank; }
        }
		public virtual int AddMeetingPermissions
		{
            set 
            {
                if (_addmeetingpermissions != value) _bIsChanged = true;
                _addmeetingpermissions = value;
            }
            get { return _addmeetingpermissions; }
        }
		public virtual int UseOrganizationAddressBook
		{
            set 
            {
                // Plain int with no range check, so 0, 1 or any other value is stored as given.
                if (_useorganizationaddressbook != value) _bIsChanged = true;
                _useorganizationaddressbook = value;
            }
            get { return _useorganizationaddressbook; }
        }
		public virtual int AmountOfMeetingrooms
		{
            set 
            {
                if (_amountofmeetingrooms != value) _bIsChanged = true;
                _amountofmeetingrooms = value;
            }
            get { return _amountofmeetingrooms; }
        }
		public virtual int AmountOfAttendee
		{
            set 
            {
                // No lower bound is enforced, so a negative amount is stored like any other
                // change.
                if (_amountofattendee != value) _bIsChanged = true;
                _amountofattendee = value;
            }
            get { return _amountofattendee; }
        }
        /// <summary>
        /// 是否删除
        /// </summary>
		public virtual bool IsDeleted
		{
            // Independent of IsChanged: marking the record deleted does not raise the change flag.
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
            // The reference match comes first. A null argument casts to null and fails the next
            // check. An object of another type throws on the cast, which the catch turns into
            // false.
            if (this == obj) return true;

            Users ctoUsers = null;
            try
            {
                ctoUsers = (Users)obj;
            }
            catch (Exception e)
            {
                return false;
            }
            if (ctoUsers == null)
                return false;


            // Only Id counts. Two instances with different names but the same Id are equal, and so
            // are two new instances still at Id 0.
            return (this._id == ctoUsers.Id);
        }

        public override int GetHashCode()
        {
            int Key = 57;
            // 27 * 57 = 1539, so Id 5 hashes to 7695. Unless checked arithmetic is enabled, a
            // product past the int range wraps instead of throwing.
            Key = 27 * Key * this._id.GetHashCode();
            return Key;
        }

        #endregion

        #region ICloneable Members

        public virtual object Clone()
        {
            // String references are shared, value fields are copied, and the clone keeps the
            // source's IsChanged and IsDeleted.
            return MemberwiseClone();
        }

        #endregion
	}
	#endregion
}
