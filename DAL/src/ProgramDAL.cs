/*
 * Data access for Program rows. Entity operations go through an EntityControl. Raw SQL goes to an
 * ExecuteSQLAndProc helper in three forms: no result, an integer parsed from an aggregate query,
 * or an IList of rows.
 */
using System.Collections.Generic;
using System.Collections;
using Model;
namespace DAL
{
    public class ProgramDAL
    {
        private EntityControl control;
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();

        public ProgramDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入Program对象到Program表中
        /// </summary>
        /// <param name="Program">Program对象</param>
        public void add(Program Program)
        {
            control.AddEntity(Program);
        }

        /// <summary>
        /// 更新指定Program对象到Program表中
        /// </summary>
        /// <param name="Program">Program对象</param>
        public void update(Program Program)
        {
            // The update key is the entity's own Id.
            control.UpdateEntity(Program, Program.Id);
        }

        /// <summary>
        /// 根据Id删除Program对象
        /// </summary>
        /// <param name="programId">Program的Id</param>
        public void delete(int programId)
        {
            // Only Id is set before the object reaches DeleteEntity.
            Program Program = new Program();
            Program.Id = programId;
            control.DeleteEntity(Program);
        }

        /// <summary>
        /// 根据Id查询Program
        /// </summary>
        /// <param name="programId">Program的Id</param>
        public Program GetById(string programId)
        {
            // The string key is matched on the "ID" column.
            Program result = (Program)control.GetEntity("Model.Program", "ID", programId);
            return result;
        }
        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            IList result = control.GetEntities("Model.Program", where, orderBy);
            return result;
        }

        public void ExecuteSQL(string sql)
        {
            // Returns nothing; the helper's ExecuteNonQuery runs the text.
            execute.ExecuteNonQuery(sql);
        }

        public int ExecuteAggregateFunction(string strSql)
        {
            // The helper returns text, which int.Parse turns into a number: "12" gives 12, while
            // "12.5" or an empty string throws FormatException and null throws
            // ArgumentNullException.
            return int.Parse(execute.ExecuteAggregateSQL(strSql));
        }

        /// <summary>
        /// 返回IList
        /// </summary>
        public IList ExecuteSQLGetList(string sql)
        {
            // Returns the helper's IList directly, bypassing the EntityControl.
            return execute.ExecuteSQL(sql);
        }
    }
}
