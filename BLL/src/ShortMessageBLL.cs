/*
 * Business layer over ShortMessageDAL for short messages tied to a room. Beyond pass-through CRUD,
 * it saves meeting IM messages and clears all messages of a meeting.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Model;
using DAL;

namespace BLL
{
    public class ShortMessageBLL
    {
        ShortMessageDAL dal;

        public ShortMessageBLL()
        {
            dal = new DAL.ShortMessageDAL();
        }

        public void add(ShortMessage shortMessage)
        {
            dal.add(shortMessage);
        }

        public void update(ShortMessage shortMessage)
        {
            dal.update(shortMessage);
        }

        public void delete(int msgId)
        {
            dal.delete(msgId);
        }

        public ShortMessage GetById(string msgId)
        {
            return dal.GetById(msgId);
        }

        public IList GetAll(string where, string orderBy)
        {
            return dal.GetAll(where, orderBy);
        }

        /// <summary>
        /// 根据会议室ID删除对应的短信
        /// 在正式召开会议时，会议室被关闭，这个时间就是需要的
        /// </summary>
        /// <param name="meetingId"></param>
        public void ExecuteSQLDeleteMsgByMeetingId(int meetingId)
        {
            // The meeting id is matched against the roomID column, so room and meeting share one
            // number here.
            string sql = "delete from ShortMessage where roomID = " + meetingId + " ";
            this.dal.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 会议时IM，保存消息
        /// </summary>
        /// <param name="meetingId"></param>
        /// <param name="imMessage"></param>
        public void AddIMShortMessage(int meetingId, string fromUser, string toUser, string imMessage)
        {
            ShortMessage msg = new ShortMessage();
            // The meeting id is stored as the room id, which ExecuteSQLDeleteMsgByMeetingId later
            // matches on.
            msg.Roomid = meetingId;
            msg.FromUser = fromUser;
            msg.ToUser = toUser;
            msg.Message = imMessage;
            // SendTime is the server's local time at the moment of saving, and Flag always starts
            // at 0.
            msg.SendTime = DateTime.Now;
            msg.Flag = 0;
            dal.add(msg);
        }
    }
}
