/*
 * Sets the update frame's source to a configured base address with the GUID query value appended,
 * but only when a GUID is supplied.
 */
using System;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ExceptionUpdate : SupplyTrackPage
    {
#region EVENTOS

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["GUID"] != null)
            {
               string guid = Request.QueryString["GUID"];
               frUpdate.Attributes["src"] = SupplyTrack.Tools.ApplicationSettings.BrimelorSingleUpdate + guid;
            }
        }

 #endregion
    }
}
