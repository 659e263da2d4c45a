// Written for the build: the state behind Pag_AddRelease's FillOrderFromDetail, FillLocationsFromOrder and
// UpdateConfigurationWhenOrderItemChanges (src/Ralrino.V2/web/Forms/Pag_AddRelease.aspx.cs), which read and write
// this.fvg / fvh / fvi; as their comment says, the state lives in the ViewState (like AllowChangingConfiguration).
// GetReleaseFromSelection: the release with the events the user selected, built as the final authorization of
// src/Forms/Pag_AddRelease.aspx.cs builds it before ReleaseBLL.AuthorizeFinal (Ralrino's btnAuthorizeFinal postback
// punctuates the supplier with it).
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddRelease
    {
        /// <summary>State of FillOrderFromDetail: the order is taken from the selected order item.</summary>
        private bool fvg
        {
            get { return (bool)(ViewState["FillOrderFromDetail"] ?? false); }
            set { ViewState["FillOrderFromDetail"] = value; }
        }

        /// <summary>State of FillLocationsFromOrder: the release's locations are taken from the selected order.</summary>
        private bool fvh
        {
            get { return (bool)(ViewState["FillLocationsFromOrder"] ?? false); }
            set { ViewState["FillLocationsFromOrder"] = value; }
        }

        /// <summary>State of UpdateConfigurationWhenOrderItemChanges.</summary>
        private bool fvi
        {
            get { return (bool)(ViewState["UpdateConfigurationWhenOrderItemChanges"] ?? false); }
            set { ViewState["UpdateConfigurationWhenOrderItemChanges"] = value; }
        }
    
        /// <summary>The release with its firm events; each firm event is marked Selected as its first confirmation
        /// is checked in the grid (the first confirmation is the event itself and is taken out of the list).</summary>
        private Release GetReleaseFromSelection()
        {
            GetSelectedConfirmations();
            Release release = new Release();
            release.IdRelease = IdRelease;
            release.LstFirmDetails = cloneEventList(FirmEvents);
            release.Type = ReleaseType;
            foreach (ReleaseDetail det in release.LstFirmDetails)
            {
                if (det.LstConfirmedDetails != null && det.LstConfirmedDetails.Count > 0)
                {
                    det.LstConfirmedDetails = cloneEventList(det.LstConfirmedDetails);
                    ReleaseDetail firstEvent = det.LstConfirmedDetails[0];
                    det.LstConfirmedDetails.RemoveAt(0);
                    det.Selected = firstEvent.Selected;
                }
            }
            return release;
        }
    }
}
