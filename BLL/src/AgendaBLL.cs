/*
 * Wraps AgendaDAL for meeting agendas, passing CRUD calls straight through and adding lookup and
 * save by meeting id. UpdateAgenda reads through GetByMeetingId and hands off to AddAgenda when
 * nothing is found, so callers can save a meeting's agenda without knowing whether a row exists;
 * empty content is never written on either path.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Model;
using DAL;

namespace BLL
{
    public class AgendaBLL
    {
        AgendaDAL dal;

        public AgendaBLL()
        {
            dal = new DAL.AgendaDAL();
        }

        public void add(Agenda Agenda)
        {
            dal.add(Agenda);
        }

        public void update(Agenda Agenda)
        {
            dal.update(Agenda);
        }

        public void delete(int agendaId)
        {
            dal.delete(agendaId);
        }

        public Agenda GetById(string agendaId)
        {
            return dal.GetById(agendaId);
        }

        public Agenda GetByMeetingId(int meetingId)
        {
            // The meeting id is an int, so only a number enters the where text; ascending ID order
            // makes GetTop pick the lowest-ID agenda when a meeting has several.
            string where = "MeetingID = " + meetingId;
            string orderBy = "order by ID asc";
            Agenda agenda = dal.GetTop(where, orderBy);
            return agenda;
        }

        public IList GetAll(string where, string orderBy)
        {
            return dal.GetAll(where, orderBy);
        }

        public void AddAgenda(int meetingId, string agendaContent)
        {
            Agenda agenda = new Agenda();

            // Empty content skips the insert, so no row is created; null is not equal to
            // String.Empty and is still passed on.
            if (agendaContent != String.Empty)
            {
                agenda.Meetingid = meetingId;
                agenda.AgendaContent = agendaContent;
                dal.add(agenda);
            }
        }

        public void UpdateAgenda(int meetingId, string agendaContent)
        { 
             Agenda agenda = new Agenda();

             agenda = this.GetByMeetingId(meetingId);
             // No agenda yet for this meeting, so the update becomes an insert.
             if (agenda == null)
             {
                 this.AddAgenda(meetingId, agendaContent);
                 return;
             }

            if (agendaContent != String.Empty)
            {
                agenda.Meetingid = meetingId;
                agenda.AgendaContent = agendaContent; 
                dal.update(agenda);
            }
        }
    
    }
}
