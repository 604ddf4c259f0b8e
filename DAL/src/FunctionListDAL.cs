/*
 * Stores and reads Model.FunctionList rows through an EntityControl. Update and delete are keyed
 * by Name, while reads go by either the FunctionID or the Name column. ExecuteNonQuery passes raw
 * SQL to the EntityControl and returns its int.
 */
using System.Collections;
using System.Collections.Generic;

namespace DAL
{
    public class FunctionListDAL
    {
        private EntityControl control;
        public FunctionListDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }
        public void add(Model.FunctionList FunctionList)
        {
            control.AddEntity(FunctionList);
        }

        /// <summary>
        /// Name is passed as the key, so it is what identifies the row being updated.
        /// </summary>
        public void update(Model.FunctionList FunctionList)
        {
            control.UpdateEntity(FunctionList, FunctionList.Name);
        }

        /// <summary>
        /// The delete object carries only Name, so deletion matches on the name rather than on any
        /// numeric id.
        /// </summary>
        public void delete(string functionName)
        {
            Model.FunctionList FunctionList = new Model.FunctionList();
            FunctionList.Name  = functionName;
            control.DeleteEntity(FunctionList);
        }

        /// <summary>
        /// The lookup is on the "FunctionID" column, with the value passed as a string.
        /// </summary>
        public Model.FunctionList GetById(string functionId)
        {
            Model.FunctionList FunctionList = (Model.FunctionList)control.GetEntity("Model.FunctionList", "FunctionID", functionId);
            return FunctionList;
        }

        public Model.FunctionList GetByFunctionName(string functionName)
        {
            Model.FunctionList FunctionList = (Model.FunctionList)control.GetEntity("Model.FunctionList", "Name", functionName);
            return FunctionList;
        }

        public IList GetAll(string where, string orderBy)
        {
            IList list = control.GetEntities("Model.FunctionList", where, orderBy);
            return list;
        }

        public int ExecuteNonQuery(string sql)
        {
            return control.ExecuteNonQuery(sql);
        }
    }
}
