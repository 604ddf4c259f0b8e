/*
 * Edits the recurrence settings of the meeting whose ID is in Session["NewMeetingID"]: either a
 * continuous meeting room with one end date, or a periodic meeting that repeats on chosen weekdays
 * at a chosen week interval until an end date. On the first request it sets the localized texts
 * and fills the form from the stored PeriodicMeeting rows. On later postbacks the form keeps its
 * values through view state. The two mode checkboxes clear each other, and the day lists are
 * rebuilt whenever a month or year changes so that they fit the month. OK deletes all of the
 * meeting's rows and writes new ones, then a startup script closes the popup through a button on
 * the parent page chosen by the query-string flag.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace QuariVia.Controls
{
    public partial class AdvancedOptionsControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Set again on every request from InitLanguage, because fields do not survive between
        /// requests; resource lookups use it.
        /// </summary>
        string language;
        /// <summary>
        /// Read from session on every request so that btnOK_Click, which runs after Page_Load,
        /// deletes and writes rows for the right meeting.
        /// </summary>
        int meetingId;
        /// <summary>
        /// 1 means the add page hosts this popup, 2 the update page, and any other number the
        /// template page; ShutModalPopup uses it to find the close button.
        /// </summary>
        int flag;

        /// <summary>
        /// Runs on postbacks too, before any click handler, so the fields are filled when handlers
        /// read them. It requires Session["NewMeetingID"] and the "flag" query value to be integer
        /// text, or int.Parse throws. Only a UserType of "0" or "1" with a non-empty UserName may
        /// stay.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //保证操作的安全性级普通管理员验证
            if ((Session["UserName"] == null) || (Session["UserName"].ToString().Trim() == String.Empty) ||
                ((Session["UserType"].ToString().Trim() != "0") && (Session["UserType"].ToString().Trim() != "1")))
            {
                // Redirect ends the request, so nothing below runs for a rejected user.
                Response.Redirect("~/TimeOut.aspx");
            }
            //调出系统管理用语言
            language = SuperVComponents.Utilities.InitLanguage();
            //得到会议ID
            meetingId = int.Parse(Session["NewMeetingID"].ToString());
            //得到界面显示方式，flag=1为增加会议室，flag=2为修改会议室，其他为会议模板
            flag = int.Parse(Request.QueryString["flag"].ToString());
            // The form is filled only on the first request; reloading on postback would overwrite
            // the user's edits and add the week items a second time.
            if (!this.IsPostBack)
            {
                //加载界面文字
                ShowText(language);

                //加载数据
                LoadData(meetingId);
            }
        }

        #region 加载界面
        /// <summary>
        /// 加载本地语言信息
        /// </summary>
        /// <param name="userlanguage"></param>
        private void ShowText(string userlanguage)
        {
            this.lblMeetingContinue.Text = SuperVComponents.ResourceManager.GetString("Continued", userlanguage);
            this.lblPeriodicContinue.Text = SuperVComponents.ResourceManager.GetString("PeriodicContinued", userlanguage);
            this.chkLongTimeMeetingRoom.Text = SuperVComponents.ResourceManager.GetString("LongTimeMeetingRoom", userlanguage);
            this.lblPeriodic.Text = SuperVComponents.ResourceManager.GetString("Periodic", userlanguage);
            this.chkPeriodic.Text = SuperVComponents.ResourceManager.GetString("PeriodicMeeting", userlanguage);

            // The item values 2, 21, 22 and 23 are the interval codes stored as
            // PeriodicMeeting.Type. AddWeekPeriodic turns them into 7, 14, 21 and 28 days, and
            // LoadData selects an item by that Type.
            this.drpWeek.Items.Add(new ListItem(SuperVComponents.ResourceManager.GetString("Everyweek", userlanguage).ToString(),"2"));
            this.drpWeek.Items.Add(new ListItem(SuperVComponents.ResourceManager.GetString("Everyotherweek", userlanguage).ToString(), "21"));
            this.drpWeek.Items.Add(new ListItem(SuperVComponents.ResourceManager.GetString("Everytwoweeks", userlanguage).ToString(), "22"));
            this.drpWeek.Items.Add(new ListItem(SuperVComponents.ResourceManager.GetString("Every3weeks", userlanguage).ToString(), "23"));
            
            this.chkSunday.Text = SuperVComponents.ResourceManager.GetString("Sunday", userlanguage);
            this.chkMonday.Text = SuperVComponents.ResourceManager.GetString("Monday", userlanguage);
            this.chkTuesday.Text = SuperVComponents.ResourceManager.GetString("Tuesday", userlanguage);
            this.chkWednesday.Text = SuperVComponents.ResourceManager.GetString("Wednesday", userlanguage);
            this.chkThursday.Text = SuperVComponents.ResourceManager.GetString("Thursday", userlanguage);
            this.chkFriday.Text = SuperVComponents.ResourceManager.GetString("Friday", userlanguage);
            this.chkSaturday.Text = SuperVComponents.ResourceManager.GetString("Saturday", userlanguage);

            this.btnOK.Text = SuperVComponents.ResourceManager.GetString("OK", userlanguage);
            this.btnCancel.Text = SuperVComponents.ResourceManager.GetString("Cancel", userlanguage);
        }

        /// <summary>
        /// 加载界面数据
        /// </summary>
        /// <param name="meetingId"></param>
        private void LoadData(int meetingId)
        {
            // Uses the first stored row to choose the layout: no row or Type 0 gives the defaults,
            // Type 3 gives the continuous mode, and any other Type gives the periodic mode.
            BLL.PeriodicMeetingBLL bll = new BLL.PeriodicMeetingBLL();
            Model.PeriodicMeeting model = new Model.PeriodicMeeting();

            model = bll.GetByMeetingId(meetingId);

            if (model != null)
            {
                //Type值为0表示该会议不属于连续会议和周期性会议，用默认值处理
                if (model.Type == 0)
                {
                    // Both end-date sections get a valid default, so the panel that stays disabled
                    // still holds a date that can be parsed if it is later enabled.
                    LoadDefaultSettings();
                    LoadDefaultLongTimeMeetingUntilTime();
                    LoadDefaultPeriodicUntilTime();
                }
                else
                {
                    //Type值为3表示该会议为连续会议，类型Type为3
                    if (model.Type == 3)
                    {
                        this.chkLongTimeMeetingRoom.Checked = true;
                        this.panelLongTimeMeetingRoom.Enabled = true;
                        this.chkPeriodic.Checked = false;
                        this.panelPeriodic.Enabled = false;
                        // The order is needed: first set the year and month, then rebuild the day
                        // list for that month, then set the day, because the rebuild clears the
                        // items and any earlier day selection. For a stop time of 2025-02-28 the
                        // list gets 28 entries and then "28" is selected.
                        this.ddlYearMeetingUntil.SelectedValue = model.StopTime.Year.ToString();
                        this.ddlMonthMeetingUntil.SelectedValue = model.StopTime.Month.ToString();
                        MeetingUntilHandling();
                        this.ddlDayMeetingUntil.SelectedValue = model.StopTime.Day.ToString();
                        // The unused periodic section is still given a default end date.
                        LoadDefaultPeriodicUntilTime(); 

                    }
                    //Type值不为0且不为3表示该会议属于类型为周期性会议，且Type表示周期性会议的类型
                    else
                    {
                        this.chkLongTimeMeetingRoom.Checked = false;
                        this.panelLongTimeMeetingRoom.Enabled = false;
                        this.chkPeriodic.Checked = true;
                        this.panelPeriodic.Enabled = true;

                        // The Type must match one of the drpWeek values 2, 21, 22 or 23, or
                        // setting SelectedValue throws.
                        this.drpWeek.SelectedValue = model.Type.ToString();

                        //得到可用的日子
                        //Value值为周几
                        IList periodicList = bll.GetAllByMeetingId(meetingId);

                        // Each row holds one weekday in Value: 1 to 6 are Monday to Saturday and 7
                        // is Sunday. A value outside 1 to 7 checks no box.
                        foreach (Model.PeriodicMeeting periodicModel in periodicList)
                        {
                            switch (periodicModel.Value)
                            {
                                case 7: this.chkSunday.Checked = true; break;
                                case 1: this.chkMonday.Checked = true; break;
                                case 2: this.chkTuesday.Checked = true; break;
                                case 3: this.chkWednesday.Checked = true; break;
                                case 4: this.chkThursday.Checked = true; break;
                                case 5: this.chkFriday.Checked = true; break;
                                case 6: this.chkSaturday.Checked = true; break;
                            }
                        }

                        // Same order as the continuous branch: month first, then rebuild, then
                        // day.
                        this.ddlYearUntil.SelectedValue = model.StopTime.Year.ToString();
                        this.ddlMonthUntil.SelectedValue = model.StopTime.Month.ToString();
                        DateUntilHandling();
                        this.ddlDayUntil.SelectedValue = model.StopTime.Day.ToString();
                        LoadDefaultLongTimeMeetingUntilTime(); 
                    }

                }

            }
            else
            {
                // No stored row for this meeting, so the defaults are shown.
                LoadDefaultSettings();
                LoadDefaultLongTimeMeetingUntilTime();
                LoadDefaultPeriodicUntilTime(); 
            }


        }

        /// <summary>
        /// 用默认值对界面进行初始化
        /// </summary>
        private void LoadDefaultSettings()
        {
            // Neither mode is active, so both panels are locked until a checkbox is ticked.
            this.chkLongTimeMeetingRoom.Checked = false;
            this.chkPeriodic.Checked = false;

            this.panelLongTimeMeetingRoom.Enabled = false;
            this.panelPeriodic.Enabled = false;
        }
        //加载连续会议的结束时间默认值
        private void LoadDefaultLongTimeMeetingUntilTime()
        {
            // The default end is one year from today, and the year list must contain that year.
            // For example, today 2024-02-29 gives AddYears(1) = 2025-02-28, so the month is 2, the
            // rebuild makes 28 days, and day 28 is selected.
            this.ddlYearMeetingUntil.SelectedValue = DateTime.Now.AddYears(1).Year.ToString();
            this.ddlMonthMeetingUntil.SelectedValue = DateTime.Now.AddYears(1).Month.ToString();
            MeetingUntilHandling();
            //msonth对应OnSelectedIndexChange事件执行后才执行，故要有msday的初始化语句
            this.ddlDayMeetingUntil.SelectedValue = DateTime.Now.AddYears(1).Day.ToString();
        }
        //加载周期性会议的结束时间默认值
        private void LoadDefaultPeriodicUntilTime()
        {
            // Same default and order for the periodic end date.
            this.ddlYearUntil.SelectedValue = DateTime.Now.AddYears(1).Year.ToString();
            this.ddlMonthUntil.SelectedValue = DateTime.Now.AddYears(1).Month.ToString();
            DateUntilHandling();
            //msonth对应OnSelectedIndexChange事件执行后才执行，故要有msday的初始化语句
            this.ddlDayUntil.SelectedValue = DateTime.Now.AddYears(1).Day.ToString();
        }
        /// <summary>
        /// 年份选择改变时的事件
        /// </summary>
        protected void ddlYearMeetingUntil_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only February's length depends on the year. Rebuilding clears the day selection, so
            // the first day becomes selected again.
            if (ddlMonthMeetingUntil.SelectedValue == "2")
            {
                FebruaryDayMeetingUntilHandling();
            }
        }

        /// <summary>
        /// A month change rebuilds the day list, and the chosen day falls back to the first item.
        /// </summary>
        protected void ddlMonthMeetingUntil_SelectedIndexChanged(object sender, EventArgs e)
        {
            MeetingUntilHandling();
        }

        /// <summary>
        /// Same February-only rebuild for the periodic end date.
        /// </summary>
        protected void ddlYearUntil_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlMonthUntil.SelectedValue == "2")
            {
                FebruaryDayUntilHandling();
            }
        }

        /// <summary>
        /// 月份选则改变时的事件
        /// </summary>
        protected void ddlMonthUntil_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the periodic day list for the new month.
            DateUntilHandling();
        }

        #endregion

        #region 处理
        /// <summary>
        /// 将时间写入数据库
        /// </summary>
        /// <param name="meetingId">会议室ID</param>
        /// <param name="startTime">符合模式的第一天时间</param>
        /// <param name="stopTime">模式结束的时间</param>
        /// <param name="periodicType">模式类型，即是每周，每隔两周...</param>
        /// <param name="value">符合条件的日子</param>
        protected void AddWeekPeriodic(int meetingId, System.DateTime startTime, System.DateTime stopTime, int periodicType, int value)
        {
            //符合模式的下一个时间
            DateTime nextStartTime = DateTime.Now;
            //模式处理类
            SuperVComponents.TimeHandling timeHandling = new SuperVComponents.TimeHandling();
            //模式连接数据库访问类
            BLL.PeriodicMeetingBLL periodicMeetingBLL = new BLL.PeriodicMeetingBLL();
            //模式数据库表结构类，此表专门用于对周期性会议的监测
            Model.PeriodicMeeting periodicMeetingModel = new Model.PeriodicMeeting();

            //对符合条件的nextStartTime赋值
            switch (periodicType)
            {
                //每周
                case 2:
                    // The third argument is the repeat period in days, computed together with the
                    // start time and the weekday value. Type 3, the continuous mode, matches no
                    // case, so nextStartTime keeps the DateTime.Now taken at the top of the
                    // method.
                    nextStartTime = timeHandling.GetNextStartTime(startTime, value, 7);
                    break;
                //每隔一周
                case 21:
                    nextStartTime = timeHandling.GetNextStartTime(startTime, value, 14);
                    break;
                //每隔两周
                case 22:
                    nextStartTime = timeHandling.GetNextStartTime(startTime, value, 21);
                    break;
                //每隔三周
                case 23:
                    nextStartTime = timeHandling.GetNextStartTime(startTime, value, 28);
                    break;
            }

            //类赋值
            periodicMeetingModel.Meetingid = meetingId;
            periodicMeetingModel.NextStartTime = nextStartTime;
            periodicMeetingModel.StopTime = stopTime;
            // Type holds the interval code, or 3 for continuous. Value holds the weekday 1 to 7,
            // or 0 for continuous. LoadData reads these fields back to rebuild the form.
            periodicMeetingModel.Type = periodicType;
            periodicMeetingModel.Value = value;
            periodicMeetingModel.Flag = 0;

            //写入数据库
            periodicMeetingBLL.add(periodicMeetingModel);
        }
        /// <summary>
        /// 根据模式存入数据库
        /// </summary>
        /// <param name="meetingId">会议室ID</param>
        protected void SetPeriodic(int meetingId)
        {
            //访问数据库类
            BLL.PeriodicMeetingBLL periodicMeetingBLL = new BLL.PeriodicMeetingBLL();
            //系统当前时间
            DateTime now = DateTime.Now;
            //周期性会议结束时间
            DateTime stopTime;

            //若是连续会议室       
            if (this.chkLongTimeMeetingRoom.Checked)
            {
                //连续会议室结束时间
                string MeetingStopYear = this.ddlYearMeetingUntil.SelectedValue;
                // The three selections are joined as text such as "2025-2-28" and parsed with
                // Convert.ToDateTime.
                string MeetingStopMonth = this.ddlMonthMeetingUntil.SelectedValue;
                string MeetingStopDay = this.ddlDayMeetingUntil.SelectedValue;
                //转换为时间
                stopTime = Convert.ToDateTime(MeetingStopYear + "-" + MeetingStopMonth + "-" + MeetingStopDay);
                // The continuous mode writes one row with Type 3 and Value 0, starting now.
                AddWeekPeriodic(meetingId, now, stopTime, 3, 0);
            }


            //若是周期性会议室
            if (this.chkPeriodic.Checked)
            {
                //周期性会议室结束时间
                string stopYear = this.ddlYearUntil.SelectedValue;
                // The two modes are separate ifs, so if both boxes were checked, rows for both
                // modes would be written.
                string stopMonth = this.ddlMonthUntil.SelectedValue;
                string stopDay = this.ddlDayUntil.SelectedValue;
                //转换为时间
                stopTime = Convert.ToDateTime(stopYear + "-" + stopMonth + "-" + stopDay);

                //按照勾选的内容依次写入数据库
                if (this.chkSunday.Checked == true)
                {
                    // Writes one row per checked weekday, all with the same interval and stop
                    // date. Every other week on Monday and Friday gives two rows, Type 21 with
                    // Values 1 and 5. If no day is checked, no periodic row is written.
                    AddWeekPeriodic(meetingId, now, stopTime, int.Parse(this.drpWeek.SelectedValue), 7);
                }

                if (this.chkMonday.Checked == true)
                {
                    AddWeekPeriodic(meetingId, now, stopTime, int.Parse(this.drpWeek.SelectedValue), 1);
                }

                if (this.chkTuesday.Checked == true)
                {
                    AddWeekPeriodic(meetingId, now, stopTime, int.Parse(this.drpWeek.SelectedValue), 2);
                }

                if (this.chkWednesday.Checked == true)
                {
                    AddWeekPeriodic(meetingId, now, stopTime, int.Parse(this.drpWeek.SelectedValue), 3);
                }

                if (this.chkThursday.Checked == true)
                {
                    AddWeekPeriodic(meetingId, now, stopTime, int.Parse(this.drpWeek.SelectedValue), 4);
                }

                if (this.chkFriday.Checked == true)
                {
                    AddWeekPeriodic(meetingId, now, stopTime, int.Parse(this.drpWeek.SelectedValue), 5);
                }

                if (this.chkSaturday.Checked == true)
                {
                    AddWeekPeriodic(meetingId, now, stopTime, int.Parse(this.drpWeek.SelectedValue), 6);
                }

            }
        }

        #endregion

        #region 事件
        //确定设置
        protected void btnOK_Click(object sender, EventArgs e)
        {
            // Old rows are deleted before the new ones are written, so rows do not pile up. If
            // neither mode is checked, the meeting is left with no rows, and LoadData later shows
            // the defaults for it.
            BLL.PeriodicMeetingBLL periodicMeetingBLL = new BLL.PeriodicMeetingBLL();

            //依次将界面的设置除去
            periodicMeetingBLL.DeleteByMeetingId(this.meetingId);
            //将现在的设置依次的存储进去
            SetPeriodic(this.meetingId);

            //退出模式界面
            ShutModalPopup(flag);
        }

        //取消设置
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the popup without saving anything.
            ShutModalPopup(flag);
        }

        /// <summary>
        /// 是否启用连续会议室
        /// </summary>
        protected void chkLongTimeMeetingRoom_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking either mode clears the other. Unticking the current mode leaves both off
            // with both panels locked.
            this.chkPeriodic.Checked = false;
            this.panelPeriodic.Enabled = false;

            if (this.chkLongTimeMeetingRoom.Checked)
            {
                this.panelLongTimeMeetingRoom.Enabled = true;
            }
            else
            {
                this.panelLongTimeMeetingRoom.Enabled = false;
            }
        }

        /// <summary>
        /// 是否启用周期性会议室
        /// </summary>
        protected void chkPeriodic_CheckedChanged(object sender, EventArgs e)
        {
            // The mirror of the continuous handler: the periodic mode excludes the continuous one.
            this.chkLongTimeMeetingRoom.Checked = false;
            this.panelLongTimeMeetingRoom.Enabled = false;

            if (this.chkPeriodic.Checked)
            {
                this.panelPeriodic.Enabled = true;
            }
            else
            {
                this.panelPeriodic.Enabled = false;
            }
        }

        //退出模式界面
        protected void ShutModalPopup(int flag)
        {
            // Registers a script for the UpdatePanel response that clicks a button in the parent
            // document found through document.all by its full client ID. If those IDs change on
            // the parent pages, the script finds no button.
            if (flag == 1)
            {
                ScriptManager.RegisterStartupScript(UpdatePanel1, typeof(System.Web.UI.UpdatePanel), "ModalPopup", "parent.document.all('ctl00_ContentPlaceHolder1_MeetingAddControl1_ibtShutAdvancedOptions').click();", true);
            }
            else if(flag == 2)
            {
                ScriptManager.RegisterStartupScript(UpdatePanel1, typeof(System.Web.UI.UpdatePanel), "ModalPopup", "parent.document.all('ctl00_ContentPlaceHolder1_MeetingUpdateControl1_ibtShutAdvancedOptions').click();", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(UpdatePanel1, typeof(System.Web.UI.UpdatePanel), "ModalPopup", "parent.document.all('ctl00_ContentPlaceHolder1_MeetingTemplateControl1_ibtShutAdvancedOptions').click();", true);
            }
        }
        #endregion

        #region 与界面显示相关的处理，以免刷新界面从而清空数据
        /// <summary>
        ///用于保持界面显示的年月日，而不致于丢失它
        /// </summary>
        private void DateUntilHandling()
        {
            // Clears ddlDayUntil and refills it with 31, 30, or 28 or 29 days, so callers must set
            // the day afterwards. A month value outside 1 to 12 leaves the list unchanged.
            switch (this.ddlMonthUntil.SelectedValue)
            {
                case "1":
                case "3":
                case "5":
                case "7":
                case "8":
                case "10":
                case "12":
                    this.ddlDayUntil.Items.Clear();
                    for (int i = 1; i <= 31; i++)
                    {
                        this.ddlDayUntil.Items.Add(new
                            ListItem(Convert.ToString(i), Convert.ToString(i)));
                    }
                    break;
                case "4":
                case "6":
                case "9":
                case "11":
                    this.ddlDayUntil.Items.Clear();
                    for (int i = 1; i <= 30; i++)
                    {
                        this.ddlDayUntil.Items.Add(new
                            ListItem(Convert.ToString(i), Convert.ToString(i)));
                    }
                    break;
                case "2":
                    this.ddlDayUntil.Items.Clear();
                    // Gives 29 days when the year divides by 4 or by 100, so 2024 gives 29 and
                    // 2025 gives 28.
                    if ((Convert.ToInt32(this.ddlYearUntil.SelectedValue) % 4 == 0) || (Convert.ToInt32(this.ddlYearUntil.SelectedValue) % 100 == 0))
                    {
                        for (int i = 1; i <= 29; i++)
                        {
                            this.ddlDayUntil.Items.Add(new
                                ListItem(Convert.ToString(i), Convert.ToString(i)));
                        }
                    }
                    else
                    {
                        for (int i = 1; i <= 28; i++)
                        {
                            this.ddlDayUntil.Items.Add(new
                                ListItem(Convert.ToString(i), Convert.ToString(i)));
                        }
                    }
                    break;
            }
        }

        private void MeetingUntilHandling()
        {
            // Same rebuild as DateUntilHandling, but for the continuous end-date lists.
            switch (this.ddlMonthMeetingUntil.SelectedValue)
            {
                case "1":
                case "3":
                case "5":
                case "7":
                case "8":
                case "10":
                case "12":
                    this.ddlDayMeetingUntil.Items.Clear();
                    for (int i = 1; i <= 31; i++)
                    {
                        this.ddlDayMeetingUntil.Items.Add(new
                            ListItem(Convert.ToString(i), Convert.ToString(i)));
                    }
                    break;
                case "4":
                case "6":
                case "9":
                case "11":
                    this.ddlDayMeetingUntil.Items.Clear();
                    for (int i = 1; i <= 30; i++)
                    {
                        this.ddlDayMeetingUntil.Items.Add(new
                            ListItem(Convert.ToString(i), Convert.ToString(i)));
                    }
                    break;
                case "2":
                    this.ddlDayMeetingUntil.Items.Clear();
                    // Same February rule: 2028 gives 29 days and 2027 gives 28.
                    if ((Convert.ToInt32(this.ddlYearMeetingUntil.SelectedValue) % 4 == 0) || (Convert.ToInt32(this.ddlYearMeetingUntil.SelectedValue) % 100 == 0))
                    {
                        for (int i = 1; i <= 29; i++)
                        {
                            this.ddlDayMeetingUntil.Items.Add(new
                                ListItem(Convert.ToString(i), Convert.ToString(i)));
                        }
                    }
                    else
                    {
                        for (int i = 1; i <= 28; i++)
                        {
                            this.ddlDayMeetingUntil.Items.Add(new
                                ListItem(Convert.ToString(i), Convert.ToString(i)));
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The February case of DateUntilHandling on its own, used when only the year changes.
        /// </summary>
        private void FebruaryDayUntilHandling()
        {
            this.ddlDayUntil.Items.Clear();
            if ((Convert.ToInt32(this.ddlYearUntil.SelectedValue) % 4 == 0) || (Convert.ToInt32(this.ddlYearUntil.SelectedValue) % 100 == 0))
            {
                for (int i = 1; i <= 29; i++)
                {
                    this.ddlDayUntil.Items.Add(new
                        ListItem(Convert.ToString(i), Convert.ToString(i)));
                }
            }
            else
            {
                for (int i = 1; i <= 28; i++)
                {
                    this.ddlDayUntil.Items.Add(new
                        ListItem(Convert.ToString(i), Convert.ToString(i)));
                }
            }
        }

        /// <summary>
        /// The February rebuild for the continuous end date, used by the year handler.
        /// </summary>
        private void FebruaryDayMeetingUntilHandling()
        {
            this.ddlDayMeetingUntil.Items.Clear();
            if ((Convert.ToInt32(this.ddlYearMeetingUntil.SelectedValue) % 4 == 0) || (Convert.ToInt32(this.ddlYearMeetingUntil.SelectedValue) % 100 == 0))
            {
                for (int i = 1; i <= 29; i++)
                {
                    this.ddlDayMeetingUntil.Items.Add(new
                        ListItem(Convert.ToString(i), Convert.ToString(i)));
                }
            }
            else
            {
                for (int i = 1; i <= 28; i++)
                {
                    this.ddlDayMeetingUntil.Items.Add(new
                        ListItem(Convert.ToString(i), Convert.ToString(i)));
                }
            }
        }
        #endregion
    }
}
