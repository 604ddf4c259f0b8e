/*
 * Holds one Files record: the integer Id and Meetingid, user and file names, a file length kept as
 * text, an optional upload time, a file type and an EveryOne integer. Each setter compares the new
 * value with the stored one and raises the change flag only on a difference. The string setters
 * first reject values over their length limit. Equality and hashing rest on the Id alone, and
 * Clone makes a shallow copy that carries both flags.
 */
using System;
namespace Model
{
	#region Files
	/// <summary>
	/// Files:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Files:ICloneable,IFiles
	{
		#region Model

		protected int _id;
		protected int _meetingid;
		protected string _username;
		protected string _filename;
		protected string _filelength;
		protected DateTime? _uploadtime;
		protected string _filetype;
		protected int _everyone;
        protected bool _bIsDeleted = false;
        /// <summary>
        /// Set by any setter that stores a new value and reset only through the IsChanged setter,
        /// so it stays raised across later edits.
        /// </summary>
        protected bool _bIsChanged = false;
		#endregion


        #region Constructor

        public Files()
        {

        }

        /// <summary>
        /// Fills every column except Id, which stays 0 until assigned. The fields are written
        /// directly, so the setters' length limits are not applied here and the change flag stays
        /// false.
        /// </summary>
        public Files(
            int pMeetingid, 
            string pUserName, 
            string pFileName, 
            string pFileLength, 
            DateTime? pUploadTime, 
            string pFileType, 
			int pEveryOne)
        {
            this._meetingid = pMeetingid;
            this._username = pUserName;
            this._filename = pFileName;
            this._filelength = pFileLength;
            this._uploadtime = pUploadTime;
            this._filetype = pFileType;
            this._everyone = pEveryOne;
        }

        /// <summary>
        /// Sets only the meeting and user. The other strings stay null, UploadTime stays null and
        /// EveryOne stays 0.
        /// </summary>
        public Files(
            int pMeetingid, 
			string pUserName)
        {
            this._meetingid = pMeetingid;
            this._username = pUserName;
        }

        public Files(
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
        /// 用户名
        /// </summary>
		public virtual string UserName
		{
            set
            {
                // A null user name is accepted; a 101-character name throws
                // ArgumentOutOfRangeException before anything is stored.
                if (value != null && value.Length > 100)
                    throw new ArgumentOutOfRangeException("UserName", "UserName value, cannot contain more than 100 characters");
                if (_username != value) _bIsChanged = true;
                _username = value;                                
            }
            get { return _username; }
        }
        /// <summary>
        /// 文件名
        /// </summary>
		public virtual string FileName
		{
            set
            {
                if (value != null && value.Length > 100)
                    throw new ArgumentOutOfRangeException("FileName", "FileName value, cannot contain more than 100 characters");
                if (_filename != value) _bIsChanged = true;
                _filename = value;                                
            }
            get { return _filename; }
        }
        /// <summary>
        /// 文件大小
        /// </summary>
		public virtual string FileLength
		{
            set
            {
                if (value != null && value.Length > 50)
                    throw new ArgumentOutOfRangeException("FileLength", "FileLength value, cannot contain more than 50 characters");
                if (_filelength != value) _bIsChanged = true;
                _filelength = value;                                
            }
            get { return _filelength; }
        }
        /// <summary>
        /// 上传时间
        /// </summary>
		public virtual DateTime? UploadTime
		{
            set 
            {
                // Nullable comparison: null to null is no change, while null to a time, or a time
                // to null, raises the flag.
                if (_uploadtime != value) _bIsChanged = true;
                _uploadtime = value;
            }
            get { return _uploadtime; }
        }
        /// <summary>
        /// 文件类型
        /// </summary>
		public virtual string FileType
		{
            set
            {
                if (value != null && value.Length > 50)
                    throw new ArgumentOutOfRangeException("FileType", "FileType value, cannot contain more than 50 characters");
                if (_filetype != value) _bIsChanged = true;
                _filetype = value;                                
            }
            get { return _filetype; }
        }
        /// <summary>
        /// 变更
        /// </summary>
		public virtual int EveryOne
		{
            set 
            {
                if (_everyone != value) _bIsChanged = true;
                _everyone = value;
            }
            get { return _everyone; }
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
            // The reference check comes first. A null argument casts to null and returns false
            // below. A non-Files object makes the cast throw, which is caught and returned as
            // false. Subclass instances cast without error and compare by Id.
            if (this == obj) return true;

            Files ctoFiles = null;
            try
            {
                ctoFiles = (Files)obj;
            }
            catch (Exception e)
            {
                return false;
            }
            if (ctoFiles == null)
                return false;


            return (this._id == ctoFiles.Id);
        }

        public override int GetHashCode()
        {
            int Key = 57;
            // Gives 1539 times the Id, so records that are equal by Id hash alike; every instance
            // still at Id 0 hashes to 0.
            Key = 27 * Key * this._id.GetHashCode();
            return Key;
        }

        #endregion

        #region ICloneable Members

        public virtual object Clone()
        {
            // Shallow copy: the clone shares the string references and starts with the same
            // IsChanged and IsDeleted values as its source.
            return MemberwiseClone();
        }

        #endregion
	}
	#endregion
}
