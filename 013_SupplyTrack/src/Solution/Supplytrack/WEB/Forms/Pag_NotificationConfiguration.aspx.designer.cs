namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_NotificationConfiguration
    {
        /// <summary>
        /// scm1 control.
        /// </summary>
        protected global::System.Web.UI.ScriptManager scm1;

        /// <summary>
        /// lblTitle control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;

        /// <summary>
        /// obgrdEvents control.
        /// </summary>
        protected global::Obout.Grid.Grid obgrdEvents;

        /// <summary>
        /// Notification control.
        /// </summary>
        protected global::Obout.Grid.GridTemplate Notification;
    }
}
