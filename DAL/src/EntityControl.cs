/*
 * Wraps NHibernate sessions for one assembly name so callers can save, update, delete and query
 * mapped entities without handling sessions themselves. Each write method opens a session, starts
 * a transaction, runs Save, Update or Delete, and commits. Each read method opens a session and
 * asks the private Query helper for a native SQL query over the entity's mapped table, so results
 * come back as entity objects rather than raw rows. ExecuteNonQuery instead hands a fresh session
 * and raw SQL to DirectRun.
 */
using System.Collections;
using NHibernate;

namespace DAL
{
    /// <summary>
    /// 实体操作器：在NHibernate会话上增、删、改、查映射到表的实体
    /// where与orderBy是带列名的SQL片段，orderBy以"order by"开头，二者均可为null
    /// </summary>
    public class EntityControl
    {
        /// <summary>
        /// Passed to SessionFactory.OpenSession on every call. Only CreateEntityControl sets it, so
        /// an instance made with the default constructor keeps null here.
        /// </summary>
        private string assemblyName;

        public static EntityControl CreateEntityControl(string assemblyName)
        {
            EntityControl control = new EntityControl();
            control.assemblyName = assemblyName;
            return control;
        }

        public void AddEntity(object entity)
        {
            // If Save throws, Commit is skipped and both the transaction and the session are
            // disposed without committing. Update and Delete below follow the same pattern.
            using (ISession session = SessionFactory.OpenSession(assemblyName))
            using (ITransaction tx = session.BeginTransaction())
            {
                session.Save(entity);
                tx.Commit();
            }
        }

        public void UpdateEntity(object entity, object id)
        {
            using (ISession session = SessionFactory.OpenSession(assemblyName))
            using (ITransaction tx = session.BeginTransaction())
            {
                session.Update(entity, id);
                tx.Commit();
            }
        }

        public void DeleteEntity(object entity)
        {
            using (ISession session = SessionFactory.OpenSession(assemblyName))
            using (ITransaction tx = session.BeginTransaction())
            {
                session.Delete(entity);
                tx.Commit();
            }
        }

        public object GetEntity(string entityName, string column, object value)
        {
            using (ISession session = SessionFactory.OpenSession(assemblyName))
            {
                // The column name is spliced into the SQL text, while the value is bound as the
                // named parameter :value. At most one row is fetched, and null is returned when
                // nothing matches.
                IList list = Query(session, entityName, column + " = :value", null)
                    .SetParameter("value", value).SetMaxResults(1).List();
                return list.Count > 0 ? list[0] : null;
            }
        }

        public IList GetEntities(string entityName, string where, string orderBy)
        {
            using (ISession session = SessionFactory.OpenSession(assemblyName))
            {
                // Both fragments pass straight to Query, so null or empty where and orderBy return
                // every row of the table in whatever order the database gives.
                return Query(session, entityName, where, orderBy).List();
            }
        }

        public object GetEntitiesTop(string entityName, string where, string orderBy)
        {
            using (ISession session = SessionFactory.OpenSession(assemblyName))
            {
                // Only the first row is fetched, in orderBy order when one is given; null is
                // returned when the query matches nothing.
                IList list = Query(session, entityName, where, orderBy).SetMaxResults(1).List();
                return list.Count > 0 ? list[0] : null;
            }
        }

        public int ExecuteNonQuery(string sql)
        {
            // Opens a new session and passes it, with the SQL text, to DirectRun.ExecuteNonQuery;
            // that call's result is returned unchanged.
            return DirectRun.ExecuteNonQuery(SessionFactory.OpenSession(assemblyName), sql);
        }

        private static ISQLQuery Query(ISession session, string entityName, string where, string orderBy)
        {
            // The table name comes from the entity's persister metadata. For a table T with where
            // "Id > 3" and orderBy "order by Id", the text becomes "select {e.*} from T e where Id
            // > 3 order by Id". Null or empty fragments are left out entirely.
            string table = ((NHibernate.Persister.Entity.AbstractEntityPersister)
                session.SessionFactory.GetClassMetadata(entityName)).TableName;
            string sql = "select {e.*} from " + table + " e";
            if (!string.IsNullOrEmpty(where))
            {
                sql += " where " + where;
            }
            if (!string.IsNullOrEmpty(orderBy))
            {
                sql += " " + orderBy;
            }
            ISQLQuery query = session.CreateSQLQuery(sql);
            // Registers alias e for the entity, so NHibernate expands {e.*} into that entity's
            // columns and maps each row onto an entity object.
            query.AddEntity("e", entityName);
            return query;
        }
    }
}
