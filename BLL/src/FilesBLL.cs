/*
 * Business layer over FilesDAL for files attached to meetings. The admin list and the per-user
 * list pass where and order text to GetAll, newest ID first. The user-facing list runs a full SQL
 * query through ExecuteSQLGetList and repacks its rows into a typed DataTable. Deletes and the
 * overwrite update send SQL built here to ExecuteNonQuery, with every quoted string value passed
 * through EscapeSql.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Model;
using DAL;
using System.Data;

namespace BLL
{
    public class FilesBLL
    {
        FilesDAL dal;

        public FilesBLL()
        {
            dal = new FilesDAL();
        }

        /// <summary>
        /// Doubles single quotes so a file name like it's.doc is sent as it''s.doc and stays one
        /// literal.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void add(Files Files)
        {
            dal.add(Files);
        }

        public void update(Files Files)
        {
            dal.update(Files);
        }

        public void delete(int fileId)
        {
            dal.delete(fileId);
        }

        public Files GetById(string fileId)
        {
            return dal.GetById(fileId);
        }

        public Files GetByMeetingId(string meetingId)
        {
            return dal.GetByMeetingId(meetingId);
        }

        public IList GetAll(string where, string orderBy)
        {
            return dal.GetAll(where, orderBy);
        }

        /// <summary>
        /// 获取文件类型，文件不存在时返回unknown
        /// </summary>
        /// <param name="fileID"></param>
        /// <returns></returns>
        public string GetFileType(int fileID)
        {
            string ext;
            // The int id is turned into text because the DAL's GetById takes a string.
            Files file = this.dal.GetById(fileID.ToString());

            if (file != null)
            {
                // FileType is converted with ToString, so whatever type the model uses comes back
                // as text.
                ext = file.FileType.ToString();
            }
            else
            {
                ext = "unknown";
            }

            return ext;
        }

        /// <summary>
        /// 显示管理界面的文件列表
        /// </summary>
        /// <param name="meetingID"></param>
        /// <returns></returns>
        public IList GetFilesListForAdmin(int meetingID)
        {
            // Lists every file of the meeting regardless of owner or EveryOne, newest ID first.
            string where = "MeetingID = " + meetingID + "";
            string orderBy = "order by ID desc";

            IList list = dal.GetAll(where, orderBy);

            return list;
        }

        /// <summary>
        /// 客户端获取的列表，仅为自己的文件
        /// </summary>
        /// <param name="meetingID"></param>
        /// <param name="userName"></param>
        /// <returns></returns>
        public IList GetMyFiles(int meetingID, string userName)
        {
            // Limited to files uploaded under this user name in this meeting, unlike
            // GetFilesListForUsers, which also includes shared files.
            string where = "MeetingID = " + meetingID + " and UserName = '" + EscapeSql(userName) + "'";
            string orderBy = "order by ID desc";

            IList list = dal.GetAll(where, orderBy); 

            return list;
        }

        /// <summary>
        /// 客户端获取的所有文件列表
        /// </summary>
        /// <param name="meetingID"></param>
        /// <returns></returns>
        public DataSet GetFilesListForUsers(int meetingID, string userName)
        {
            // A file is listed when EveryOne is 1, or when the user appears in FileUser for that file.
            string sql = "select A.* from Files A where A.MeetingID = " + meetingID +
                " and (A.EveryOne = 1 or ( '" + EscapeSql(userName) + "' in (select UserID from FileUser B where A.MeetingID = B.MeetingID and B.FileID = A.ID))) order by ID desc";

            //取出来的结果是ID,MeetingID,UserName,FileName,FileLength,UploadTime,FileType,EveryOne
            IList list = dal.ExecuteSQLGetList(sql);

            // The table is built by hand. Each row from ExecuteSQLGetList is an object array whose
            // positions follow the column order of A.*, and the loop below copies index 0 to ID
            // through index 7 to EveryOne. Adding or reordering a column in the query or in this
            // table means changing those indexes as well.
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();

            DataColumn dc = new DataColumn();
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "ID";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "MeetingID";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "UserName";
            dt.Columns.Add(dc);
            dc.Dispose();

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "FileName";
            dt.Columns.Add(dc);
            dc.Dispose();

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "FileLength";
            dt.Columns.Add(dc);
            dc.Dispose();

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "UploadTime";
            dt.Columns.Add(dc);
            dc.Dispose();

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "FileType";
            dt.Columns.Add(dc);
            dc.Dispose();

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "EveryOne";
            dt.Columns.Add(dc);
            dc.Dispose();

            // Each element is cast to Object[]; an element of another type throws an
            // InvalidCastException here.
            foreach (Object[] values in list)
            {
                DataRow dr = dt.NewRow();
                // Assigning to a typed DataColumn converts the value to that column's type, so ID,
                // MeetingID and EveryOne must be convertible to Int32.
                dr["ID"] = values[0];
                dr["MeetingID"] = values[1];
                dr["UserName"] = values[2];
                dr["FileName"] = values[3];
                dr["FileLength"] = values[4];
                dr["UploadTime"] = values[5];
                dr["FileType"] = values[6];
                dr["EveryOne"] = values[7];
                dt.Rows.Add(dr);
            }

            // The DataSet holds this single table, so callers read it at Tables[0].
            ds.Tables.Add(dt);

            return ds;
        }

        /// <summary>
        /// 获取最大的文件ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxFileID()
        {
            string where = null;
            // Descending order makes GetTop return the highest ID, as the method's summary says;
            // with no rows the dereference of Id fails.
            string orderBy = "order by ID desc";

            int id = this.dal.GetTop(where, orderBy).Id;
            return id;
        }

        public Files GetTop(string where, string orderBy)
        {
            // Pass-through with where and order text supplied by the caller.
            return dal.GetTop(where, orderBy);
        }

        /// <summary>
        /// 刪除文件
        /// </summary>
        /// <param name="fileId">文件ID</param>
        public void DeleteFile(int fileId)
        {
            // Deletes by ID with raw SQL through ExecuteNonQuery instead of through delete(int).
            string sql = "delete from Files where ID = " + fileId + "";
            this.dal.ExecuteNonQuery(sql);        
        }

        /// <summary>
        /// 根据会议ID和文件名删除对应的文件记录
        /// </summary>
        /// <param name="meetingId"></param>
        /// <param name="fileName"></param>
        public void ExecuteSQLDeleteFile(int meetingId, string fileName)
        {
            // Removes every record with this file name in the meeting, whoever uploaded it.
            this.dal.ExecuteNonQuery("delete from Files where FileName = '" + EscapeSql(fileName) + "' and MeetingID = " + meetingId + "");
        }


        /// <summary>
        /// 根据会议ID，用户ID和文件名，更新文件长度和上传时间
        /// </summary>
        /// <param name="meetingId"></param>
        /// <param name="userName"></param>
        /// <param name="fileName"></param>
        /// <param name="fileLength"></param>
        public void UpdateCoverFile(int meetingId, string userName, string fileName, string fileLength)
        {
            // The upload time is written as DateTime.Now in yyyy-MM-dd HH:mm:ss, the text the
            // database reads as a date in any culture.
            this.dal.ExecuteNonQuery("update Files set FileLength = '" + EscapeSql(fileLength) + "'," +
                "UploadTime = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where FileName = '" + EscapeSql(fileName) + "' and UserName = '"+EscapeSql(userName)+"' and MeetingID = " + meetingId + "");

        }
    }
}
