/*
 * Stores and reads Model.Route rows through an EntityControl keyed by Id. It offers two non-query
 * paths: ExecuteNonQuery through the EntityControl, which returns an int, and ExecuteSQL through
 * ExecuteSQLAndProc, which returns nothing.
 */
using System.Collections;
using System.Collections.Generic;

namespace DAL
{
    public class RouteDAL
    {
        private EntityControl control;
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();
        public RouteDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }
        public void add(Model.Route Route)
        {
            control.AddEntity(Route);
        }

        public void update(Model.Route Route)
        {
            control.UpdateEntity(Route, Route.Id);
        }

        /// <summary>
        /// The delete object carries only Id.
        /// </summary>
        public void delete(int RouteId)
        {
            Model.Route Route = new Model.Route();
            Route.Id = RouteId;
            control.DeleteEntity(Route);
        }

        public Model.Route GetById(string RouteId)
        {
            Model.Route Route = (Model.Route)control.GetEntity("Model.Route", "ID", RouteId);
            return Route;
        }

        public IList GetAll(string where, string orderBy)
        {
            IList list = control.GetEntities("Model.Route", where, orderBy);
            return list;
        }

        /// <summary>
        /// The GetEntitiesTop result is cast to Route; a null result comes back as null.
        /// </summary>
        public Model.Route GetTop(string where, string orderBy)
        {
            Model.Route Route = (Model.Route)control.GetEntitiesTop("Model.Route", where, orderBy);
            return Route;
        }

        public int ExecuteNonQuery(string sql)
        {
            return control.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Despite its name, this runs a non-query through ExecuteSQLAndProc and returns no rows or
        /// count.
        /// </summary>
        public void ExecuteSQL(string sql)
        {
            execute.ExecuteNonQuery(sql);
        }
    }
}
