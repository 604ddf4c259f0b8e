/*
 * Shows one recorded program, looked up by the programId query value, and lets the user edit its
 * note. Page_Load checks the session and reloads the program on every request, so btnSave_Click
 * and btnBack_Click can use its Id and Meetingid. Labels and the note box are filled only on the
 * first load, so a note posted back is not overwritten before it is saved.
 */
using System;
using BLL;
using SuperVComponents;

namespace QuariVia.Controls
{
    /// <summary>
    /// 录像节目详细信息，可修改备注
    /// </summary>
    public partial class ProgramDetailControl : System.Web.UI.UserControl
    {
        private string language;
        private Model.Program program;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only user types "0", "1" and "2" get past this check; a missing or blank user name,
            // or any other type, goes to the login page.
            if (Session["UserName"] == null || Session["UserName"].ToString().Trim() == string.Empty || ((Session["UserType"].ToString().Trim() != "0") && (Session["UserType"].ToString().Trim() != "1") && (Session["UserType"].ToString().Trim() != "2")))
            {
                Response.Redirect("~/Login.aspx");
            }
            language = Utilities.InitLanguage();
            program = new ProgramBLL().GetById(Request.QueryString["programId"]);
            if (!IsPostBack)
            {
                lblVodProgram.Text = ResourceManager.GetString("VodProgram", language);
                lblRecorder.Text = ResourceManager.GetString("Recorder", language);
                lblStartTime.Text = ResourceManager.GetString("BeginTime", language);
                lblFileLength.Text = ResourceManager.GetString("FileLength", language);
                lblNote.Text = ResourceManager.GetString("Notes", language);
                btnSave.Text = ResourceManager.GetString("Save", language);
                btnBack.Text = ResourceManager.GetString("Back", language);
                lblRecorderData.Text = program.UserName;
                lblStartTimeData.Text = program.StartTime.ToString();
                lblFileLengthData.Text = program.FileLength;
                txtNote.Text = program.Description;
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Saves the trimmed note against the program loaded in Page_Load; the hint reuses the
            // "AddSuccess" text.
            new ProgramBLL().UpdateProgramDescription(txtNote.Text.Trim(), program.Id);
            lblHint.Text = ResourceManager.GetString("AddSuccess", language);
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("Program.aspx?meetingId=" + program.Meetingid);
        }
    }
}
