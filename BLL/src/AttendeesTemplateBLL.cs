using System.Collections;

namespace BLL
{
    /// <summary>
    /// 从系统表中读取数据的类
    /// </summary>
    public class AttendeesTemplateBLL
    {
        DAL.AttendeesTemplateDAL dal;
        /// <summary>
        /// 构造函数
        /// </summary>
        public AttendeesTemplateBLL()
        {
            dal = new DAL.AttendeesTemplateDAL();
        }

         /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="AttendeesTemplate">实体类</param>
        public void add(Model.AttendeesTemplate AttendeesTemplate)
        {
            dal.add(AttendeesTemplate);
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="AttendeesTemplate">实体类</param>
        public void update(Model.AttendeesTemplate AttendeesTemplate)
        {
            dal.update(AttendeesTemplate);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="attendeesTemplateId">要删除的记录Id</param>
        public void delete(int attendeesTemplateId)
        {
            dal.delete(attendeesTemplateId);
        }

        /// <summary>
        /// 根据string查询一条记录
        /// </summary>
        /// <param name="attendeesTemplateId">string</param>
        /// <returns>实体类</returns>
        public Model.AttendeesTemplate GetById(string attendeesTemplateId)
        {
            return dal.GetById(attendeesTemplateId);
        }

        /// <summary>
        /// 根据联系人ID验证模板中是否已经插入此联系人
        /// </summary>
        /// <param name="contactId"></param>
        /// <param name="templateId"></param>
        /// <returns></returns>
        public bool CheckContactIdExist(int contactId, int templateId)
        {
            // True when at least one row pairs this contact with this template; several matching
            // rows still give true. Both ids are ints, so the filter text holds only digits and a
            // sign.
            if (dal.GetTop("ContactID = " + contactId + " and TemplateID = " + templateId + " ", null) != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 查询符合条件的记录集
        /// </summary>
        /// <param name="where">WHERE条件</param>
        /// <param name="orderBy">ORDER BY条件</param>
        /// <returns>记录集</returns>
        public IList GetAll(string where, string orderBy)
        {
            return dal.GetAll(where, orderBy);
        }

        /// <summary>
        /// 按模板Id查询模板
        /// </summary>
        /// <param name="templateId">模板Id</param>
        /// <returns></returns>
        public IList GetByTemplateId(int templateId)
        {
            // Lists the template's attendees newest first by ID. A template with no attendees
            // gives an empty list.
            return dal.GetAll("TemplateID = " + templateId + " ", "order by ID desc");
        }

        /// <summary>
        /// 添加与会人员到模板
        /// </summary>
        /// <param name="templateId">模板Id</param>
        /// <param name="contactId">联系人Id</param>
        /// <param name="attendeeName">姓名</param>
        /// <param name="email">邮件</param>
        /// <param name="telephone">电话号码</param>
        /// <param name="attendeeType">参会者类型(1普通参会者，2主持人)</param>
        public void AddAttendeesTemplate(int templateId, int contactId, string attendeeName, string email, string telephone, int attendeeType)
        {
            // Only these six fields are set. Every other property keeps what the Model constructor
            // gives it, so the record's own ID is not chosen here.
            Model.AttendeesTemplate attendee = new Model.AttendeesTemplate();
            attendee.Templateid = templateId;
            attendee.Contactid = contactId;
            attendee.Name = attendeeName;
            attendee.Email = email;
            attendee.Telephone = telephone;
            attendee.AttendeeType = attendeeType;

            dal.add(attendee);
        }

        /// <summary>
        /// 删除与会人员
        /// </summary>
        /// <param name="templateId">模板Id</param>
        public void ExecuteSQLDeleteAttendeeByByTemplateId(int templateId)
        {
            // Removes every attendee row of the template in one statement. A template with no rows
            // simply affects nothing.
            dal.ExecuteSQL("delete from AttendeesTemplate where TemplateID = " + templateId + " ");
        }
    }
}
