/*
 * Business layer over FunctionListDAL for feature switches stored as rows with a function name and
 * a Type. Each CheckFunction method fetches one row by a fixed name through GetByFunctionName and
 * returns its Type parsed as an int, so those name strings must match the stored names exactly.
 * ExecuteNonQuery hands raw SQL from callers straight to the DAL.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Model;
using DAL;

namespace BLL
{
    public class FunctionListBLL
    {
        FunctionListDAL dal;

        public FunctionListBLL()
        {
            dal = new FunctionListDAL();
        }

        public void add(FunctionList FunctionList)
        {
            dal.add(FunctionList);
        }

        public void update(FunctionList FunctionList)
        {
            dal.update(FunctionList);
        }

        public FunctionList GetById(string functionId)
        {
            return dal.GetById(functionId);
        }

        /// <summary>
        /// Rows are removed by function name, not by a numeric id.
        /// </summary>
        public void delete(string functionName)
        {
            dal.delete(functionName);
        }

        public IList GetAll(string where, string orderBy)
        {
            return dal.GetAll(where, orderBy);
        }

        public int ExecuteNonQuery(string sql)
        {
            // Returns the DAL's integer result unchanged.
            return dal.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 是否使用h323
        /// </summary>
        /// <returns></returns>
        public int CheckFunctionH323()
        {
            // Type goes through ToString and int.Parse, so a stored value that is not an integer
            // throws a FormatException; there is no default.
            int flag = int.Parse(dal.GetByFunctionName("H.323").Type.ToString());
            return flag;
        }

        /// <summary>
        /// 是否使用即时消息
        /// </summary>
        /// <returns></returns>
        public int CheckFunctionIM()
        {
            int flag = int.Parse(dal.GetByFunctionName("IM").Type.ToString());
            return flag;
        }

        /// <summary>
        /// 是否使用集联服务器
        /// </summary>
        /// <returns></returns>
        public int CheckFunctionClusterServer()
        {
            // Each check reads the database again; nothing is cached between calls.
            int flag = int.Parse(dal.GetByFunctionName("JILIAN").Type.ToString());
            return flag;
        }

        /// <summary>
        /// 是否使用录制上传
        /// </summary>
        /// <returns></returns>
        public int CheckFunctionRECUpload()
        {
            int flag = int.Parse(dal.GetByFunctionName("LUZHISHANGCHUAN").Type.ToString());
            return flag;
        }

        /// <summary>
        /// 是否双屏
        /// </summary>
        /// <returns></returns>
        public int CheckFunctionDoubleScreen()
        {
            int flag = int.Parse(dal.GetByFunctionName("SHUANGPING").Type.ToString());
            return flag;

        }

        /// <summary>
        /// 是否使用多路视频
        /// </summary>
        /// <returns></returns>
        public int CheckFunctionMultiplexVideo()
        {
            int flag = int.Parse(dal.GetByFunctionName("DUOLUSHIPIN").Type.ToString());
            return flag;
        }

        /// <summary>
        /// 是否启用会议桥
        /// </summary>
        /// <returns></returns>
        public int CheckFunctionMeetingBridge()
        {
            int flag = int.Parse(dal.GetByFunctionName("HUIYIQIAO").Type.ToString());
            return flag;
        }

        /// <summary>
        /// 用户选项，用户授权
        /// </summary>
        /// <returns></returns>
        public int CheckFunctionLICENSE()
        {
            // This follows the same pattern as the other checks, under the name USERS.
            int flag = int.Parse(dal.GetByFunctionName("USERS").Type.ToString());
            return flag;
        }
     

    }
}
