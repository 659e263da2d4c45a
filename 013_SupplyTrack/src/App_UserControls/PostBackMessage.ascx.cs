namespace SupplyTrack.WEB.UserControls
{
    /// <summary>
    /// User control to manage the facilities that encapsulate block the main content 
    /// while the execution process take place.
    /// </summary>
    public partial class PostBackMessage : System.Web.UI.UserControl
    {
        /// <summary>
        /// Gets string that has the query that show the wait message
        /// </summary>
        /// <returns>JavaScript to show the wait message. </returns>
        public string GetShowScript()
        {
            return "$find(\"" + this.ModalProgress.ClientID + "\").show();";
        }

        /// <summary>
        /// Gets string that has the query that hide the wait message
        /// </summary>
        /// <returns>JavaScript to hide the wait message. </returns>
        public string GetHideScript()
        {
            return "$find(\"" + this.ModalProgress.ClientID + "\").hide();";
        }
    }
}
