/*
 * Data access for TSysSetting rows. Entity operations go through one EntityControl. Custom SQL
 * also goes through that control, not through a separate helper, and its integer result is
 * returned.
 */
using System.Collections.Generic;
using Model;
using System.Collections;
namespace DAL
{
    public class SysSettingDAL
    {
        private EntityControl control;

        public SysSettingDAL()
        {
            // This single control serves both the entity operations and the custom SQL below.
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入TSysSetting对象到TSysSetting表中
        /// </summary>
        /// <param name="TSysSetting">TSysSetting对象</param>
        public void add(TSysSetting TSysSetting)
        {
            control.AddEntity(TSysSetting);
        }

        /// <summary>
        /// 更新指定TSysSetting对象到TSysSetting表中
        /// </summary>
        /// <param name="TSysSetting">TSysSetting对象</param>
        public void update(TSysSetting TSysSetting)
        {
            // UpdateEntity gets the key from the entity's Id property.
            control.UpdateEntity(TSysSetting, TSysSetting.Id);
        }

        /// <summary>
        /// 根据Id删除TSysSetting对象
        /// </summary>
        /// <param name="sysSettingId">TSysSetting的Id</param>
        public void delete(int sysSettingId)
        {
            TSysSetting TSysSetting = new TSysSetting();
            // Only Id is set on the object passed to DeleteEntity; other fields stay at their
            // defaults.
            TSysSetting.Id = sysSettingId;
            control.DeleteEntity(TSysSetting);
        }

        /// <summary>
        /// 根据Id查询TSysSetting
        /// </summary>
        /// <param name="sysSettingId">TSysSetting的Id</param>
        public TSysSetting GetById(string sysSettingId)
        {
            // The string key is matched on the "ID" column; a null reference passes through the
            // cast.
            TSysSetting result = (TSysSetting)control.GetEntity("Model.TSysSetting", "ID", sysSettingId);
            return result;
        }

        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            // The where and orderBy strings reach GetEntities unchanged.
            IList result = control.GetEntities("Model.TSysSetting", where, orderBy);
            return result;
        }

        //执行自定义SQL语句
        public int ExecuteNonQuery(string sql)
        {
            // Hands the text to the control and returns the int it reports.
            return control.ExecuteNonQuery(sql);
        }
    }
}
