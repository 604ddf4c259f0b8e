namespace QuariVia.Controls
{
    public partial class JoinByIDControl
    {
        protected global::System.Web.UI.WebControls.Label lblJoinByID;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Label lblJoinByIDHint;

        protected global::System.Web.UI.WebControls.Label lblMeetingID;

        protected global::System.Web.UI.WebControls.TextBox txtMeetingID;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMeetingID;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator revMeetingID;

        protected global::System.Web.UI.WebControls.CustomValidator cvMeetingID;

        protected global::System.Web.UI.WebControls.Button btnJoin;
    }
}
