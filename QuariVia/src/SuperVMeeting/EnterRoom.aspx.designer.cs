namespace QuariVia.SuperVMeeting
{
    public partial class EnterRoom
    {
        protected global::System.Web.UI.WebControls.Label lblWelcome;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel panelMeetingDetail;
        protected global::System.Web.UI.WebControls.Label lblMeetingTheme;
        protected global::System.Web.UI.WebControls.Label lblMeetingThemeData;
        protected global::System.Web.UI.WebControls.Label lblState;
        protected global::System.Web.UI.WebControls.Label lblStateData;
        protected global::System.Web.UI.WebControls.Label lblBeginTime;
        protected global::System.Web.UI.WebControls.Label lblBeginTimeData;
        protected global::System.Web.UI.WebControls.Label lblContinue;
        protected global::System.Web.UI.WebControls.Label lblContinueData;
        protected global::System.Web.UI.WebControls.Label lblMeetingID;
        protected global::System.Web.UI.WebControls.Label lblMeetingIDData;
        protected global::System.Web.UI.WebControls.Label lblAttendeeCount;
        protected global::System.Web.UI.WebControls.Label lblAttendeeCountData;
        protected global::System.Web.UI.WebControls.Label lblLoginModel;
        protected global::System.Web.UI.WebControls.CheckBox chkLoginModel;
        protected global::System.Web.UI.WebControls.ImageButton ibtUseProxyInfo;
        protected global::System.Web.UI.WebControls.LinkButton btnCloseTemplate;
        protected global::System.Web.UI.WebControls.Label lblUseProxyHelp;
        protected global::AjaxControlToolkit.AnimationExtender OpenAnimationTemplate;
        protected global::AjaxControlToolkit.AnimationExtender CloseAnimationTemplate;
        protected global::System.Web.UI.WebControls.RadioButtonList rblLoginModel;
        protected global::System.Web.UI.WebControls.Label lblProxyIP;
        protected global::System.Web.UI.WebControls.TextBox txtProxyIP;
        protected global::System.Web.UI.WebControls.Label lblProxyPort;
        protected global::System.Web.UI.WebControls.TextBox txtProxyPort;
        protected global::System.Web.UI.WebControls.Label lblProxyUser;
        protected global::System.Web.UI.WebControls.TextBox txtProxyUser;
        protected global::System.Web.UI.WebControls.Label lblProxyPwd;
        protected global::System.Web.UI.WebControls.TextBox txtProxyPwd;
        protected global::System.Web.UI.WebControls.Panel panelUserLogin;
        protected global::System.Web.UI.WebControls.Label lblUserName;
        protected global::System.Web.UI.WebControls.TextBox txtUserName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvUserName;
        protected global::System.Web.UI.WebControls.Label lblErrorUser;
        protected global::System.Web.UI.WebControls.Label lblUserPwd;
        protected global::System.Web.UI.WebControls.TextBox txtUserPwd;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvUserPwd;
        protected global::System.Web.UI.WebControls.Panel panelNickName;
        protected global::System.Web.UI.WebControls.Label lblNickName;
        protected global::System.Web.UI.WebControls.TextBox txtNickName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvNickName;
        protected global::System.Web.UI.WebControls.CustomValidator cvNickName;
        protected global::System.Web.UI.WebControls.Panel panelMeetingPwd;
        protected global::System.Web.UI.WebControls.Label lblMeetingPwd;
        protected global::System.Web.UI.WebControls.TextBox txtMeetingPwd;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMeetingPwd;
        protected global::System.Web.UI.WebControls.Label lblMeetingPwdError;
        protected global::System.Web.UI.WebControls.Button btnEnter;
        protected global::System.Web.UI.WebControls.Button btnThroughFireWallEnter;
        protected global::System.Web.UI.WebControls.ImageButton ibtInfo;
        protected global::System.Web.UI.WebControls.LinkButton btnClose;
        protected global::System.Web.UI.WebControls.Label lblThroughFireWallHelp;
        protected global::AjaxControlToolkit.AnimationExtender OpenAnimation;
        protected global::AjaxControlToolkit.AnimationExtender CloseAnimation;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.Button btnShowDetail;
        protected global::System.Web.UI.WebControls.Button btnHideDetail;
    }
}
