/*
 * Data access for AddressBook rows. Add, update and delete hand the entity to an EntityControl.
 * Reads give it the entity name "Model.AddressBook" plus a column name and cast the object that
 * comes back. Raw SQL text goes to a separate ExecuteSQLAndProc helper instead.
 */
using System.Collections.Generic;
using System.Collections;
using Model;
namespace DAL
{
    public class AddressBookDAL
    {
        private EntityControl control;
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();

        public AddressBookDAL()
        {
            // Each instance builds its own control from the "Model" name, which also prefixes
            // every entity name passed below.
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入AddressBook对象到AddressBook表中
        /// </summary>
        /// <param name="AddressBook">AddressBook对象</param>
        public void add(AddressBook AddressBook)
        {
            control.AddEntity(AddressBook);
        }

        /// <summary>
        /// 更新指定AddressBook对象到AddressBook表中
        /// </summary>
        /// <param name="AddressBook">AddressBook对象</param>
        public void update(AddressBook AddressBook)
        {
            // UpdateEntity receives the key beside the entity, read from the entity's own Id
            // property.
            control.UpdateEntity(AddressBook, AddressBook.Id);
        }

        /// <summary>
        /// 根据Id删除AddressBook对象
        /// </summary>
        /// <param name="addressBookId">AddressBook的Id</param>
        public void delete(int addressBookId)
        {
            // Only Id is set on this stub; every other property keeps its constructor default when
            // it reaches DeleteEntity.
            AddressBook AddressBook = new AddressBook();
            AddressBook.Id = addressBookId;
            control.DeleteEntity(AddressBook);
        }

        /// <summary>
        /// 根据Id查询AddressBook
        /// </summary>
        /// <param name="addressBookId">AddressBook的Id</param>
        public AddressBook GetById(string addressBookId)
        {
            // The key arrives as a string and is matched against the "ID" column; a null reference
            // from GetEntity passes through the cast unchanged.
            AddressBook result = (AddressBook)control.GetEntity("Model.AddressBook", "ID", addressBookId);
            return result;
        }
        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            IList result = control.GetEntities("Model.AddressBook", where, orderBy);
            return result;
        }

        public AddressBook GetTop(string where, string orderBy)
        {
            return (AddressBook)control.GetEntitiesTop("Model.AddressBook", where, orderBy);
        }

        /// <summary>
        /// Returns nothing: the text goes to the helper's ExecuteNonQuery and any result it
        /// produces is dropped.
        /// </summary>
        public void ExecuteSQL(string sql)
        {
            execute.ExecuteNonQuery(sql);
        }

    }
}
