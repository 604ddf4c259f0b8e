/*
 * Data access for SysTbl rows. Entity operations go through an EntityControl, and raw SQL text
 * with no result goes to an ExecuteSQLAndProc helper. Reads name "Model.SysTbl" and cast the
 * returned object.
 */
using System.Collections.Generic;
using System.Collections;
using Model;
namespace DAL
{
    public class SysTblDAL
    {
        private EntityControl control;
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();

        public SysTblDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入SysTbl对象到SysTbl表中
        /// </summary>
        /// <param name="SysTbl">SysTbl对象</param>
        public void add(SysTbl SysTbl)
        {
            control.AddEntity(SysTbl);
        }

        /// <summary>
        /// 更新指定SysTbl对象到SysTbl表中
        /// </summary>
        /// <param name="SysTbl">SysTbl对象</param>
        public void update(SysTbl SysTbl)
        {
            // The key for the update is read from the entity's Id.
            control.UpdateEntity(SysTbl, SysTbl.Id);
        }

        /// <summary>
        /// 根据Id删除SysTbl对象
        /// </summary>
        /// <param name="Id">SysTbl的Id</param>
        public void delete(int Id)
        {
            SysTbl SysTbl = new SysTbl();
            // Only Id is set on this stub; other properties keep their defaults.
            SysTbl.Id = Id;
            control.DeleteEntity(SysTbl);
        }

        /// <summary>
        /// 根据Id查询SysTbl
        /// </summary>
        /// <param name="Id">SysTbl的Id</param>
        public SysTbl GetById(string Id)
        {
            // The key is passed as a string and matched on the "ID" column.
            SysTbl result = (SysTbl)control.GetEntity("Model.SysTbl", "ID", Id);
            return result;
        }
        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            // Filter and ordering text are passed through unchanged.
            IList result = control.GetEntities("Model.SysTbl", where, orderBy);
            return result;
        }
        public void ExecuteSQL(string sql)
        {
            // Returns nothing; the text goes to the helper's ExecuteNonQuery.
            execute.ExecuteNonQuery(sql);
        }
    }
}
