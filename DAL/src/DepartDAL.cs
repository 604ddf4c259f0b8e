/*
 * Stores and reads Model.Depart rows through an EntityControl, keyed by Id, and can also look a
 * row up by DepthID. Raw SQL goes two ways: ExecuteNonQuery uses the EntityControl and returns its
 * int, while ExecuteAggregateFunction uses ExecuteSQLAndProc.
 */
using System.Collections;
using System.Collections.Generic;

namespace DAL
{
    public class DepartDAL
    {
        private EntityControl control;
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();

        public DepartDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }
        public void add(Model.Depart Depart)
        {
            control.AddEntity(Depart);
        }

        public void update(Model.Depart Depart)
        {
            control.UpdateEntity(Depart, Depart.Id);
        }

        public void delete(int departId)
        {
            Model.Depart Depart = new Model.Depart();
            Depart.Id = departId;
            control.DeleteEntity(Depart);
        }

        public Model.Depart GetById(string departId)
        {
            Model.Depart Depart = (Model.Depart)control.GetEntity("Model.Depart", "ID", departId);
            return Depart;
        }

        /// <summary>
        /// Uses the same single-entity lookup as GetById, but on the "DepthID" column.
        /// </summary>
        public Model.Depart GetByDepthId(string depthId)
        {
            Model.Depart Depart = (Model.Depart)control.GetEntity("Model.Depart", "DepthID", depthId);
            return Depart;
        }

        public IList GetAll(string where, string orderBy)
        {
            IList list = control.GetEntities("Model.Depart", where, orderBy);
            return list;
        }

        public Model.Depart GetTop(string where, string orderBy)
        {
            Model.Depart Department = (Model.Depart)control.GetEntitiesTop("Model.Depart", where, orderBy);
            return Department;
        }

        /// <summary>
        /// Goes through EntityControl and returns its int result, unlike the aggregate call, which
        /// uses ExecuteSQLAndProc.
        /// </summary>
        public int ExecuteNonQuery(string sql)
        {
            return control.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Returns the first column of the first row as text, or "0" when the query yields no rows;
        /// the caller parses it.
        /// </summary>
        public string ExecuteAggregateFunction(string strSql)
        {
            return execute.ExecuteAggregateSQL(strSql);
        }
    }
}
