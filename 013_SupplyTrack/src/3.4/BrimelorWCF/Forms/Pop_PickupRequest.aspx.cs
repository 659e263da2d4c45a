/*
 * Passes a list of integer ids from the "lsturl" query parameter to the pickup request user
 * control as one comma-separated string. The optional "type" query value is also passed on as the
 * control's event type, but only when the id list is non-empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_PickupRequest : SupplyTrackPage
    {
        protected SupplyTrack.WEB.UserControls.SupplyTrackGeneratePickupRequest SupplyTrackGeneratePickupRequest;

        /// <summary>
        /// Static and readonly, so one instance is shared by every request; its Value is read per
        /// request in Page_Load.
        /// </summary>
        public static readonly UrlParameterIntegerList urlst = new UrlParameterIntegerList("lsturl");

        protected void Page_Load(object sender, EventArgs e)
        {
            if (urlst != null)
            {
                IList<int> tmpList = urlst.Value;
                if (tmpList != null)
                {
                    if (tmpList.Count > 0)
                    {
                        // Builds the id string, e.g. ids 3, 7 and 9 give "3,7,9," and TrimEnd
                        // removes the trailing comma to leave "3,7,9".
                        string tmpIds = string.Empty;
                        foreach (int id in tmpList)
                        {
                            tmpIds += id + ",";
                        }

                        string ids = tmpIds.TrimEnd(',');
                        SupplyTrackGeneratePickupRequest.releasedetails = ids;
                        // The type is optional; without it TypeEvent keeps whatever value the
                        // control already has.
                        if (Request.QueryString["type"] != null)
                        {
                            string TipoEvent = Request.QueryString["type"].ToString();
                            SupplyTrackGeneratePickupRequest.TypeEvent = TipoEvent;
                        }
                    }
                }
            }
        }
    }
}
