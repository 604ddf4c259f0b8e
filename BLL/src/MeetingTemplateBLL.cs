/*
 * Reads and saves meeting templates through MeetingTemplateDAL, where TemplateType separates
 * kinds. Types 0 and 1 are read without any user filter by GetMeetingTemplate and
 * GetTrainingTemplate. Type 2 rows belong to one ContractUser. GetTemplates merges types 0 and 1
 * with the caller's own type 2 rows. AddMeetingTemplate reuses an existing type 2 row for that
 * user instead of inserting another one.
 */
using System;
using System.Collections.Generic;
using Model;
using DAL;

namespace BLL
{
	 public class MeetingTemplateBLL
	{
		private MeetingTemplateDAL dal;
		public MeetingTemplateBLL()
		{
			dal = new MeetingTemplateDAL();
		}
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		public void add(MeetingTemplate MeetingTemplate)
		{
			dal.add(MeetingTemplate);
		}
		public void update(MeetingTemplate MeetingTemplate)
		{
			dal.update(MeetingTemplate);
		}
		public void delete(int addressBookId)
		{
			dal.delete(addressBookId);
		}
		public MeetingTemplate GetById(string meetingTemplateId)
		{
			return dal.GetById(meetingTemplateId);
		}
		public System.Collections.IList GetAll(string where, string orderBy)
		{
			return dal.GetAll(where, orderBy);
		}
        public System.Collections.IList GetTemplates(string contractUser)
        {
            // For user 'ann', this returns every type 0 and type 1 row plus ann's type 2 rows,
            // ordered by ascending TemplateID.
            return dal.GetAll("TemplateType = 0 or TemplateType = 1 or (ContractUser = '" + EscapeSql(contractUser) + "' and TemplateType = 2)", "order by TemplateID asc");
        }
        public Model.MeetingTemplate GetMeetingTemplate()
        {
            // With ascending order, the single row returned is the type 0 template with the lowest
            // TemplateID.
            return dal.GetTop("TemplateType = 0","order by TemplateID asc");            
        }
        public Model.MeetingTemplate GetTrainingTemplate()
        {
            return dal.GetTop("TemplateType = 1", "order by TemplateID asc");
        }
        public Model.MeetingTemplate GetByContractUser(string contractUser)
        {
            return dal.GetTop("ContractUser = '" + EscapeSql(contractUser) + "' and TemplateType = 2", "order by TemplateID asc");
        }
        public int GetCustomizeTemplateId(string contractUser)
        {
            Model.MeetingTemplate template = dal.GetTop("ContractUser = '" + EscapeSql(contractUser) + "' and TemplateType = 2", "order by TemplateID asc");
            // Returns 0 when the user has no type 2 row.
            return template == null ? 0 : template.Templateid;
        }
		
		public void AddMeetingTemplate(string meetingTheme, string cascadeFlag,
                                            string guestFlag, int nonOpen, System.DateTime startTime,
                                            System.DateTime endTime, int attendeesCount, int netBand,
                                            int videoCount, int videoFlag, string contactUser, int meetingTypeFlag,int scene)
		{
            Model.MeetingTemplate meteingTemplate = new MeetingTemplate();
            meteingTemplate.MeetingName = meetingTheme;
            // cascadeFlag is stored in the ChairMan field. Flag, FunctionList, Audiocfg and
            // Control get fixed values.
            meteingTemplate.ChairMan = cascadeFlag;
            meteingTemplate.Members = guestFlag;
            meteingTemplate.EveryOne = nonOpen;
            meteingTemplate.BeginTime = System.Convert.ToDateTime(startTime);
            meteingTemplate.EndTime = System.Convert.ToDateTime(endTime);
            meteingTemplate.Brief = attendeesCount;
            meteingTemplate.FunctionList = "0";
            meteingTemplate.Flag = 0;
            meteingTemplate.Bandwidth = netBand;
            meteingTemplate.VideoCount = videoCount;
            meteingTemplate.Videocfg = videoFlag;
            meteingTemplate.Audiocfg = 1;
            meteingTemplate.ContractUser = contactUser;
            meteingTemplate.MeetingType = meetingTypeFlag.ToString();
            meteingTemplate.Control = 1;
            meteingTemplate.Scene = scene;
            meteingTemplate.TemplateType = 2;
            // If the user already has a type 2 row, its Templateid is copied over so that
            // dal.update overwrites that row; otherwise a new row is inserted.
            if (GetByContractUser(contactUser) != null)
            {
                meteingTemplate.Templateid = GetByContractUser(contactUser).Templateid;
                dal.update(meteingTemplate);
            }
            else
            {
                dal.add(meteingTemplate);
            }
		}
	}
}
