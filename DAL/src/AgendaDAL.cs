/*
 * Data access for Agenda rows through one EntityControl. Writes pass the entity, deletes pass a
 * stub holding only the key, and reads name "Model.Agenda" plus a column and cast the result.
 * Unlike AddressBookDAL it holds no raw-SQL helper.
 */
using System.Collections.Generic;
using System.Collections;
using Model;
namespace DAL
{
    public class AgendaDAL
    {
        private EntityControl control;

        public AgendaDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入Agenda对象到Agenda表中
        /// </summary>
        /// <param name="Agenda">Agenda对象</param>
        public void add(Agenda Agenda)
        {
            control.AddEntity(Agenda);
        }

        /// <summary>
        /// 更新指定Agenda对象到Agenda表中
        /// </summary>
        /// <param name="Agenda">Agenda对象</param>
        public void update(Agenda Agenda)
        {
            // The key for the update is read from the entity's Id property and passed separately.
            control.UpdateEntity(Agenda, Agenda.Id);
        }

        /// <summary>
        /// 根据Id删除Agenda对象
        /// </summary>
        /// <param name="agendaId">Agenda的Id</param>
        public void delete(int agendaId)
        {
            // The stub carries only Id; all other fields stay at their defaults.
            Agenda Agenda = new Agenda();
            Agenda.Id = agendaId;
            control.DeleteEntity(Agenda);
        }

        public Agenda GetByMeetingId(string meetingId)
        {
            // Matches on the "MeetingID" column rather than the key, and the cast yields a single
            // Agenda, not a list.
            Agenda result = (Agenda)control.GetEntity("Model.Agenda", "MeetingID", meetingId);
            return result;
        }
        /// <summary>
        /// 根据Id查询Agenda
        /// </summary>
        /// <param name="agendaId">Agenda的Id</param>
        public Agenda GetById(string agendaId)
        {
            Agenda result = (Agenda)control.GetEntity("Model.Agenda", "ID", agendaId);
            return result;
        }
        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            IList result = control.GetEntities("Model.Agenda", where, orderBy);
            return result;
        }
        public Agenda GetTop(string where, string orderBy)
        {
            // Whatever GetEntitiesTop returns must be an Agenda or null, or this cast throws
            // InvalidCastException.
            return (Agenda)control.GetEntitiesTop("Model.Agenda", where, orderBy);
        }

    }
}
