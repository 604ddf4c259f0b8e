/*
 * Data access for SupervSettings rows, keyed by the string KeyName rather than a numeric id. Every
 * operation goes through one EntityControl. Reads name "Model.SupervSettings" and cast the
 * returned object, and there is no raw-SQL helper.
 */
using System.Collections.Generic;
using Model;
using System.Collections;
namespace DAL
{
    public class SupervSettingsDAL
    {
        private EntityControl control;

        public SupervSettingsDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入SupervSettings对象到SupervSettings表中
        /// </summary>
        /// <param name="SupervSettings">SupervSettings对象</param>
        public void add(SupervSettings SupervSettings)
        {
            control.AddEntity(SupervSettings);
        }

        /// <summary>
        /// 更新指定SupervSettings对象到SupervSettings表中
        /// </summary>
        /// <param name="SupervSettings">SupervSettings对象</param>
        public void update(SupervSettings SupervSettings)
        {
            // The key passed to UpdateEntity is KeyName, a string, where most classes here pass an
            // int Id.
            control.UpdateEntity(SupervSettings, SupervSettings.KeyName);
        }

        /// <summary>
        /// 根据KeyName删除SupervSettings对象
        /// </summary>
        /// <param name="keyName">SupervSettings的KeyName</param>
        public void delete(string keyName)
        {
            // The stub carries only KeyName, so delete takes a string, unlike the int used by
            // sibling classes.
            SupervSettings SupervSettings = new SupervSettings();
            SupervSettings.KeyName = keyName;
            control.DeleteEntity(SupervSettings);
        }

        /// <summary>
        /// 根据KeyName查询SupervSettings
        /// </summary>
        /// <param name="keyName">SupervSettings的KeyName</param>
        public SupervSettings GetById(string keyName)
        {
            // Despite the name GetById, the lookup matches on the "KeyName" column.
            SupervSettings result = (SupervSettings)control.GetEntity("Model.SupervSettings", "KeyName", keyName);
            return result;
        }

        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            // Filter and ordering text pass through to GetEntities unchanged.
            IList result = control.GetEntities("Model.SupervSettings", where, orderBy);
            return result;
        }

        public SupervSettings GetTop(string where, string orderBy)
        {
            // The cast throws if GetEntitiesTop yields an object other than a SupervSettings or
            // null.
            return (SupervSettings)control.GetEntitiesTop("Model.SupervSettings", where, orderBy);
        }
    }
}
