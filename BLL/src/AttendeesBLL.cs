/*
 * Manages meeting attendees through AttendeesDAL. Type acts as an invitation flag:
 * AddAttendeeInterim stores 0, InviteAttendee sets 1, and the queries and deletes below filter on
 * it, so a row moves from 0 to 1 when it is invited. The two check methods ask GetTop for one
 * matching row and treat a non-null result as a match. The delete helpers run raw SQL built from
 * int ids, while the remaining methods pass through to the DAL's add, update and query calls.
 */
using System;
using System.Collections;
using Model;
using DAL;

namespace BLL
{
    public class AttendeesBLL
    {
        private AttendeesDAL dal;

        public AttendeesBLL()
        {
            this.dal = new AttendeesDAL();
        }

        public void add(Attendees Attendees)
        {
            this.dal.add(Attendees);
        }

        public void update(Attendees Attendees)
        {
            this.dal.update(Attendees);
        }

        public void delete(int attendeesId)
        {
            this.dal.delete(attendeesId);
        }

        public Attendees GetById(string attendeesId)
        {
            return this.dal.GetById(attendeesId);
        }

        public IList GetAll(string where, string orderBy)
        {
            return this.dal.GetAll(where, orderBy);
        }
        
        /// <summary>
        /// 根据会议MeetingId获取参会者
        /// </summary>
        public IList GetByMeetingId(int meetingId)
        {
            // Returns every attendee of the meeting whatever its Type, highest id first.
            return this.dal.GetAll("MeetingID = " + meetingId + " ", "order by ID desc");
        }

        public IList GetAttendeesByMeetingId(int meetingId)
        {
            // Unlike GetByMeetingId, this returns only rows whose Type is 1.
            return this.dal.GetAll("MeetingID = " + meetingId + " and Type = 1", "order by ID desc");
        }

        public void AddAttendeeInterim(int meetingId, string attendeeName, string email, string telephone)
        {
            Attendees attendee = new Attendees();
            attendee.Meetingid = meetingId;
            // No contact is linked here, so Contactid is 0.
            attendee.Contactid = 0;
            attendee.Name = attendeeName;
            attendee.Email = email;
            attendee.Telephone = telephone;
            attendee.AttendeeType = 1; //默认与会人
            // With Type 0, the row stays out of GetAttendeesByMeetingId and CheckIfInvited until
            // InviteAttendee sets it to 1, and DeleteNoInvitedAttendee can still remove it.
            attendee.Type = 0;
            dal.add(attendee);
        }
        public void AddAttendee(int meetingId, int contactId, string attendeeName, string email, string telephone, int attendeeType, int inviteType)
        {
            Attendees attendee = new Attendees();
            attendee.Meetingid = meetingId;
            attendee.Contactid = contactId;
            attendee.Name = attendeeName;
            attendee.Email = email;
            attendee.Telephone = telephone;
            attendee.AttendeeType = attendeeType;
            attendee.Type = inviteType;
            dal.add(attendee);
        }

        public void InviteAttendee(int attendeeId)
        {
            Attendees attendee = new Attendees();
            // The row is reloaded so that only Type changes on update; if GetById yields null, the
            // assignment below throws.
            attendee = this.dal.GetById(attendeeId.ToString());
            attendee.Type = 1;
            dal.update(attendee);
        }

        public void ExecuteSQLDeleteAttendee(int Id)
        {
            dal.ExecuteSQL("delete from Attendees where ID = " + Id + " ");
        }

        public void DeleteNoInvitedAttendee(int meetingId)
        {
            // Removes only the Type 0 rows of this one meeting; rows already set to 1 stay.
            dal.ExecuteSQL("delete from Attendees where MeetingID = " + meetingId + " and Type = 0");
        }

        public void DeleteAttendeeByMeetingId(int meetingId)
        {
            dal.ExecuteSQL("delete from Attendees where MeetingID = " + meetingId);
        }

        public void DeleteAttendeesHistoryData()
        {
            // Works across all meetings: Type 0 rows whose MeetingID no longer appears in
            // MeetingRoom are removed.
            dal.ExecuteSQL("delete from Attendees where Type = 0 and MeetingID not in (select MeetingID from MeetingRoom)");
        }

        public bool CheckContactIdExist(int contactId, int meetingId, int attendeeType)
        {
            Attendees attd = new Attendees();
            
            // Matches contact, meeting and attendee type together, so the same contact can be
            // stored once per AttendeeType; no ordering is passed.
            attd = dal.GetTop("ContactId = " + contactId + " and MeetingID = " + meetingId + " and AttendeeType = " + attendeeType + " ", null);
            if(attd != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool CheckIfInvited(int contactId, int meetingId)
        {
            Attendees attd = new Attendees();

            // Ignores AttendeeType and asks only whether some row for this contact in this meeting
            // has Type 1.
            attd = dal.GetTop("ContactId = " + contactId + " and MeetingID = " + meetingId + " and Type = 1", null);
            if (attd != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
