/*
 * Keeps one settings row under the fixed id 830318 that holds Vodip and VodPath. GetVodSettings
 * reads this row, and SetReplayServer writes it, inserting when it is missing and updating
 * otherwise. ExecuteNonQuery runs SQL supplied by the caller and returns the DAL's result.
 */
using System.Collections.Generic;
using Model;
using DAL;

namespace BLL
{
	 public class SysSettingBLL
	{
		private SysSettingDAL dal;
		public SysSettingBLL()
		{
			dal = new SysSettingDAL();
		}
		public void add(TSysSetting TSysSetting)
		{
			dal.add(TSysSetting);
		}
		public void update(TSysSetting TSysSetting)
		{
			dal.update(TSysSetting);
		}
		public void delete(int departId)
		{
			dal.delete(departId);
		}
		public TSysSetting GetById(string sysSettingId)
		{
			return dal.GetById(sysSettingId);
		}
        public TSysSetting GetVodSettings()
        {
            return dal.GetById("830318");
        }
		public System.Collections.IList GetAll(string where, string orderBy)
		{
			return dal.GetAll(where, orderBy);
		}

        public int ExecuteNonQuery(string sql)
        {
            return dal.ExecuteNonQuery(sql);
        }

        public void SetReplayServer(string serverIp, string relpayPath)
        {
            // A fresh object is built with only Id, Vodip and VodPath set, and that object is used
            // for both the insert and the update.
            Model.TSysSetting sysSetting = new Model.TSysSetting();
            sysSetting.Id = 830318;
            sysSetting.Vodip = serverIp;
            sysSetting.VodPath = relpayPath;
            if (dal.GetById("830318") == null)
            {
                dal.add(sysSetting);
            }
            else
            {
                dal.update(sysSetting);
            }
        }
	}
}
