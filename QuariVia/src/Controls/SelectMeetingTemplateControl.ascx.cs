/*
 * Lists the signed-in user's meeting templates and turns a chosen one into either an editable
 * draft or a resource check. Page_Load checks the session and reads the user, type and backFlag.
 * It fills the localized texts on every request and binds the list only on the first load.
 * Template_Command passes a row's template id to one of two paths. EditTemplate checks the meeting
 * quota, stores a random meeting id in Session, copies the template through LoadTemplate and its
 * attendees through LoadAttendeesTemplate, then redirects to the editor. AddMeetingRoomByTemplate
 * checks the same quota and redirects straight to the resource check page.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

using BLL;
using Model;
using SuperVComponents;

using System.CodeDom;

namespace QuariVia.Controls
{
    public partial class SelectMeetingTemplateControl : System.Web.UI.UserControl
    {
        private string language;
        private string userName;
        /// <summary>
        /// Parsed from the query string on every load and passed unchanged into both redirect URLs,
        /// so the target pages receive the same value.
        /// </summary>
        private int backFlag;//1是利用费跳转过去，其他则不是
        private int departId;
        private int userType;

        /// <summary>
        /// The public strings below are refilled by ShowText on every request, postbacks included,
        /// with texts in the current language.
        /// </summary>
        public string templateName;
        public string selected;
        public string addMeeting;

        //无数据时界面显示的信息
        public string noDataReturnedHint;

        //LinkButton 的 Titile 属性
        public string editTemplateTip;
        public string addMeetingTip;

        /// <summary>
        /// 处理页面加载事件
        /// </summary>
        /// <param name="sender">事件发出对象</param>
        /// <param name="e">EventArgs 事件参数</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only user types "0" and "1" may use this control. A missing or blank name, or any
            // other type, is sent to the login page, and Response.Redirect ends the request so the
            // lines below do not run.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == String.Empty || (Session["UserType"].ToString().Trim() != "0" && Session["UserType"].ToString().Trim() != "1"))
            {
                Response.Redirect("~/Login.aspx");
            }

            language = Utilities.InitLanguage();
            userName = Session["UserName"].ToString();
            userType = int.Parse(Session["UserType"].ToString());
            departId = int.Parse(Session["Rank"].ToString());

            // backFlag must be present in the query string as an integer, or int.Parse throws.
            backFlag = int.Parse(Request.QueryString["backFlag"].ToString());

            ShowText(language);

            // The list is bound only on the first load; on postbacks the ListView relies on its
            // saved state so that row commands still reach Template_Command.
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        private void ShowText(string userlanguage)
        {
            lblAddByTemplate.Text = ResourceManager.GetString("AddByTemplate", userlanguage);
            lblAddByTemplateHint.Text = ResourceManager.GetString("AddByTemplateHint", userlanguage);

            templateName = ResourceManager.GetString("TemplateName", userlanguage);
            selected = ResourceManager.GetString("Edit", userlanguage);
            addMeeting = ResourceManager.GetString("AddMeeting", userlanguage);

            //无数据时界面显示的信息
            noDataReturnedHint = ResourceManager.GetString("ErrAddByTemplateHint", userlanguage);

            //LinkButton 的 Titile 属性
            editTemplateTip = ResourceManager.GetString("ClickToEditTemplate", userlanguage);
            addMeetingTip = ResourceManager.GetString("ClickToAddMeetingByTemplate", userlanguage);
        }

        private void LoadData()
        {
            MeetingTemplateBLL mtbll = new MeetingTemplateBLL();

            // GetTemplates is called with the signed-in user name, so the list holds what the
            // business layer returns for that user; TemplateID becomes each row's data key.
            lvTemplatesList.DataSource = mtbll.GetTemplates(userName);
            lvTemplatesList.DataKeyNames = new string[] { "TemplateID" };
            lvTemplatesList.DataBind();
        }

        protected void Template_Command(object sender, CommandEventArgs e)
        {
            // CommandArgument carries the template id as a number. Any command name other than the
            // two below is ignored.
            switch (e.CommandName.ToString())
            {
                case "Selected":
                    EditTemplate(int.Parse(e.CommandArgument.ToString()), userType);
                    break;
                case "AddMeeting":
                    AddMeetingRoomByTemplate(int.Parse(e.CommandArgument.ToString()), userType);
                    break;
            }
        }

        /// <summary>
        /// 获取模板名称
        /// </summary>
        /// <param name="templateType">模板类型</param>
        /// <returns></returns>
        public string GetTemplateName(int templateType)
        {
            string templateName = String.Empty;
            // Types 0, 1 and 2 map to localized template kinds; any other value returns an empty
            // string.
            switch (templateType)
            {
                case 0:
                    templateName = ResourceManager.GetString("MeetingTemplate", language);
                    break;
                case 1:
                    templateName = ResourceManager.GetString("TrainingTemplate", language);
                    break;
                case 2:
                    templateName = ResourceManager.GetString("MyTemplate", language);
                    break;
            }
            return templateName;

        }

        /// <summary>
        /// 根据模板ID，将模板内容存到新建的MeetingTemp表中
        /// </summary>
        /// <param name="templateId">模板ID</param>
        public void LoadTemplate(int templateId)
        {
            //随机生成会场密码和主席密码
            string webMasterMD5PassWord;
            string chairmanMD5PassWord;
            string randomMD5PassWord;
            string BfnKey3;
            string FrsKey4;
            string clearMixedRandom, clearDate;

            MeetingTemplateBLL _template = new MeetingTemplateBLL();
            MeetingTemplate _temp = new MeetingTemplate();

            // The template row supplies the name, members, times, bandwidth, video settings and
            // meeting type for the new record.
            _temp = _template.GetById(templateId.ToString());


            // Each of the three generated values is the first six characters of a fresh GUID. Each
            // clear value is MD5 hashed and also encrypted, and both forms are passed to
            // AddMeetingTemp.
            string strDate2 = Guid.NewGuid().ToString().Substring(0, 6);

            clearDate = strDate2;

            webMasterMD5PassWord = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(strDate2, "MD5");//每次Guid生成对应的MD5散列加密码都不一样
            // An MD5 digest in hex is 32 characters, so this keeps the whole hash.
            webMasterMD5PassWord = webMasterMD5PassWord.Substring(0, 32);

            EncryptAndDecrypt tmpn = new EncryptAndDecrypt();

            string tmpStr2 = tmpn.Encrypt(clearDate, "<DesKey>");

            BfnKey3 = tmpStr2;

            // strDate feeds the chairman hash and FrsKey4, and strDate1 feeds the random hash and
            // tmpStr1. Each comes from its own GUID, independent of strDate2.
            string strDate = Guid.NewGuid().ToString().Substring(0, 6);
            string strDate1 = Guid.NewGuid().ToString().Substring(0, 6);

            clearMixedRandom = strDate;

            chairmanMD5PassWord = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(strDate, "MD5");//每次Guid生成对应的MD5散列加密码都不一样
            chairmanMD5PassWord = chairmanMD5PassWord.Substring(0, 32);

            randomMD5PassWord = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(strDate1, "MD5");
            randomMD5PassWord = randomMD5PassWord.Substring(0, 32);

            EncryptAndDecrypt tmp = new EncryptAndDecrypt();

            string tmpStr = tmp.Encrypt(clearMixedRandom, "<DesKey>");

            FrsKey4 = tmpStr;

            string tmpStr1 = tmp.Encrypt(strDate1, "<DesKey>");

            // Only the length of the template's time span is used: the absolute difference of end
            // and begin, of which just the Hours and Minutes parts are kept. A span of 1 h 45 min
            // gives an end 1 h 45 min after now; whole days and seconds in the span are dropped.
            System.TimeSpan _duration = new System.TimeSpan(DateTime.Parse(_temp.BeginTime.ToString()).Ticks);
            System.TimeSpan _duration2 = new System.TimeSpan(DateTime.Parse(_temp.EndTime.ToString()).Ticks);
            System.TimeSpan _sub = _duration2.Subtract(_duration).Duration();
            int minute = _sub.Minutes;
            int hour = _sub.Hours;

            // The new record starts at the current time and ends after the template's duration.
            DateTime dtBegin = DateTime.Now;
            DateTime dtEnd = DateTime.Now;

            dtEnd = dtEnd.AddHours(hour);
            dtEnd = dtEnd.AddMinutes(minute);

            MeetingTempBLL mtbll = new MeetingTempBLL();
            // Each numeric template field goes through ToString and int.Parse, so each must hold
            // an integer value.
            mtbll.AddMeetingTemp(_temp.MeetingName, webMasterMD5PassWord,
                BfnKey3, chairmanMD5PassWord, FrsKey4, randomMD5PassWord, tmpStr1, _temp.Members, int.Parse(_temp.EveryOne.ToString()),
                dtBegin, dtEnd, int.Parse(_temp.Brief.ToString()), int.Parse(_temp.Bandwidth.ToString()),
                _temp.VideoCount, _temp.Videocfg, userName, int.Parse(_temp.MeetingType), int.Parse(_temp.Scene.ToString()));
        }

        /// <summary>
        /// 编辑模板
        /// </summary>
        /// <param name="templateId">模板ID</param>
        /// <param name="userType">用户类型</param>
        protected void EditTemplate(int templateId, int userType)
        {
            // User type 0 skips the quota check. Other types are redirected, which ends the
            // request, once they reach their meeting limit.
            if (userType != 0)
            {
                if (!CheckAddMeetingEnabled(userName))
                {
                    Response.Redirect("AboveLimited.aspx");
                }
            }
            int iMeetingID;
            CreateRandom MeetingRan = new CreateRandom();
            // The six-digit random id is kept in Session for the following pages and is also the
            // meeting id under which the template's attendees are added.
            iMeetingID = MeetingRan.getRandom(100000, 999999);
            Session["NewMeetingID"] = iMeetingID;
            // The lookup below is by user name and runs after LoadTemplate has written this user's
            // temporary record; its Tempid goes into the editor URL.
            LoadTemplate(templateId);
            LoadAttendeesTemplate(templateId, iMeetingID);
            MeetingTempBLL mtbll = new MeetingTempBLL();

            int tempid = mtbll.GetEditMeetingTemp(userName).Tempid;
            Response.Redirect("MeetingTemplate.aspx?tempId=" + tempid + "&backFlag=" + backFlag);
        }

        /// <summary>
        /// 加载模板
        /// </summary>
        /// <param name="templateId">模板ID</param>
        /// <param name="userType">用户类型</param>
        protected void AddMeetingRoomByTemplate(int templateId, int userType)
        {
            if (userType != 0)
            {
                if (!CheckAddMeetingEnabled(userName))
                {
                    Response.Redirect("AboveLimited.aspx");
                }
            }
            // This path copies nothing; the resource check page receives only the template id and
            // backFlag.
            Response.Redirect("CheckResources.aspx?tempId=" + templateId + "&backFlag=" + backFlag);
        }

        /// <summary>
        /// 根据模板Id添加到会议附加表中
        /// </summary>
        /// <param name="templateId">模板Id</param>
        /// <param name="meetingId">会议Id</param>
        protected void LoadAttendeesTemplate(int templateId, int meetingId)
        {
            AttendeesTemplateBLL _attendeesTemplatebll = new AttendeesTemplateBLL();
            // Each attendee saved with the template is added to the new meeting with a final
            // argument of 1; an empty list adds no one.
            IList atlList = _attendeesTemplatebll.GetByTemplateId(templateId);
            foreach (AttendeesTemplate atl in atlList)
            {
                AttendeesBLL atndbll = new AttendeesBLL();
                atndbll.AddAttendee(meetingId, atl.Contactid, atl.Name, atl.Email, atl.Telephone, atl.AttendeeType, 1);
            }
        }

        /// <summary>
        /// 检查是否可以添加会议
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <returns>为“true”表示可以添加会议，否则不可以</returns>
        private bool CheckAddMeetingEnabled(string userName)
        {
            int curMeetingCount;
            int maxMeetingCount;
            MeetingRoomBLL mrbll = new MeetingRoomBLL();
            curMeetingCount = mrbll.GetMeetingSumByThisUser(userName);

            UsersBLL ubll = new UsersBLL();
            maxMeetingCount = ubll.GetUserAmountOfMeetingrooms(userName);

            // Adding is allowed only while the user's current meeting count is below the allowed
            // amount: 2 of 3 passes, 3 of 3 fails.
            if (curMeetingCount < maxMeetingCount)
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
