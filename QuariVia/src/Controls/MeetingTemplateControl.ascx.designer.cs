namespace QuariVia.Controls
{
    public partial class MeetingTemplateControl
    {
        protected global::System.Web.UI.WebControls.Label lblMeetingAdd;
        protected global::System.Web.UI.WebControls.Label lblBasicInformation;
        protected global::System.Web.UI.WebControls.HyperLink hlkEditBasicInfo;
        protected global::AjaxControlToolkit.ModalPopupExtender hlkEditBasicInfo_ModalPopupExtender;
        protected global::System.Web.UI.WebControls.Label lblMeetingTheme;
        protected global::System.Web.UI.WebControls.Label lblMeetingThemeData;
        protected global::System.Web.UI.WebControls.Label lblAttendeeCount;
        protected global::System.Web.UI.WebControls.Label lblAttendeeCountData;
        protected global::System.Web.UI.WebControls.Label lblMeetingProperty;
        protected global::System.Web.UI.WebControls.Label lblMeetingPropertyData;
        protected global::System.Web.UI.WebControls.Label lblMeetingTime;
        protected global::System.Web.UI.WebControls.HyperLink hlkEditTime;
        protected global::AjaxControlToolkit.ModalPopupExtender hlkEditTime_ModalPopupExtender;
        protected global::System.Web.UI.WebControls.Label lblBeginTime;
        protected global::System.Web.UI.WebControls.Label lblBeginTimeData;
        protected global::System.Web.UI.WebControls.Label lblEndTime;
        protected global::System.Web.UI.WebControls.Label lblEndTimeData;
        protected global::System.Web.UI.WebControls.Label lblMeetingParameters;
        protected global::System.Web.UI.WebControls.HyperLink hlkEditParameters;
        protected global::AjaxControlToolkit.ModalPopupExtender hlkEditParameters_ModalPopupExtender;
        protected global::System.Web.UI.WebControls.Label lblNetBand;
        protected global::System.Web.UI.WebControls.Label lblVideoType;
        protected global::System.Web.UI.WebControls.Label lblVideoCount;
        protected global::System.Web.UI.WebControls.Label lblAttendees;
        protected global::System.Web.UI.WebControls.Label lblAttendeesData;
        protected global::System.Web.UI.WebControls.HyperLink hlkAttendee;
        protected global::AjaxControlToolkit.ModalPopupExtender hlkAttendee_ModalPopupExtender;
        protected global::System.Web.UI.WebControls.HyperLink hlkAdvancedOptions;
        protected global::AjaxControlToolkit.ModalPopupExtender hlkAdvancedOptions_ModalPopupExtender;
        protected global::System.Web.UI.WebControls.Label lblAdvancedOptionsData;
        protected global::System.Web.UI.WebControls.HyperLink hlkCascadeServers;
        protected global::AjaxControlToolkit.ModalPopupExtender hlkCascadeServers_ModalPopupExtender;
        protected global::System.Web.UI.WebControls.Label lblCascadeServersData;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Label lblHint;
        protected global::System.Web.UI.WebControls.ImageButton ibtShut;
        protected global::System.Web.UI.WebControls.ImageButton ibtShutAdvancedOptions;
        protected global::System.Web.UI.WebControls.ImageButton ibtShutCascadeServer;
        protected global::System.Web.UI.WebControls.ImageButton ibtShutBasicInfo;
        protected global::System.Web.UI.WebControls.Panel panelBasicInfo;
        protected global::System.Web.UI.WebControls.Panel panelTime;
        protected global::System.Web.UI.WebControls.Panel panelParameters;
        protected global::System.Web.UI.WebControls.Panel panelAttendees;
        protected global::System.Web.UI.WebControls.Panel panelAdvancedOptions;
        protected global::System.Web.UI.WebControls.Panel panelCascadeServers;
    }
}
