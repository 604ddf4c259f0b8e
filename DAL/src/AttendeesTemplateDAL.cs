/*
 * Data access for AttendeesTemplate rows. Entity writes, reads and deletes go through an
 * EntityControl created for "Model". Raw statements take a separate path through an
 * ExecuteSQLAndProc helper, so they never touch the control. Reads pass "Model.AttendeesTemplate"
 * and a column name, then cast the returned object to AttendeesTemplate.
 */
using System.Collections.Generic;
using System.Collections;
using Model;
namespace DAL
{
    public class AttendeesTemplateDAL
    {
        private EntityControl control;
        /// <summary>
        /// Only ExecuteSQL uses this helper; every entity operation goes through control instead.
        /// </summary>
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();

        public AttendeesTemplateDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入AttendeesTemplate对象到AttendeesTemplate表中
        /// </summary>
        /// <param name="AttendeesTemplate">AttendeesTemplate对象</param>
        public void add(AttendeesTemplate AttendeesTemplate)
        {
            control.AddEntity(AttendeesTemplate);
        }

        /// <summary>
        /// 更新指定AttendeesTemplate对象到AttendeesTemplate表中
        /// </summary>
        /// <param name="AttendeesTemplate">AttendeesTemplate对象</param>
        public void update(AttendeesTemplate AttendeesTemplate)
        {
            // The key is taken from the entity's Id and handed to UpdateEntity beside it.
            control.UpdateEntity(AttendeesTemplate, AttendeesTemplate.Id);
        }

        /// <summary>
        /// 根据Id删除AttendeesTemplate对象
        /// </summary>
        /// <param name="attendeesTemplateId">AttendeesTemplate的Id</param>
        public void delete(int attendeesTemplateId)
        {
            // A fresh object with only Id set stands for the row; its other properties keep their
            // defaults.
            AttendeesTemplate AttendeesTemplate = new AttendeesTemplate();
            AttendeesTemplate.Id = attendeesTemplateId;
            control.DeleteEntity(AttendeesTemplate);
        }

        /// <summary>
        /// 根据Id查询AttendeesTemplate
        /// </summary>
        /// <param name="attendeesTemplateId">AttendeesTemplate的Id</param>
        public AttendeesTemplate GetById(string attendeesTemplateId)
        {
            // The id is passed as a string and matched on the "ID" column, although delete takes
            // an int.
            AttendeesTemplate result = (AttendeesTemplate)control.GetEntity("Model.AttendeesTemplate", "ID", attendeesTemplateId);
            return result;
        }
        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            IList result = control.GetEntities("Model.AttendeesTemplate", where, orderBy);
            return result;
        }
        public AttendeesTemplate GetTop(string where, string orderBy)
        {
            // A result that is neither an AttendeesTemplate nor null makes this cast throw.
            return (AttendeesTemplate)control.GetEntitiesTop("Model.AttendeesTemplate", where, orderBy);
        }

        public void ExecuteSQL(string sql)
        {
            // Despite its name this returns nothing; the text is run by the helper's
            // ExecuteNonQuery.
            execute.ExecuteNonQuery(sql);
        }

    }
}
