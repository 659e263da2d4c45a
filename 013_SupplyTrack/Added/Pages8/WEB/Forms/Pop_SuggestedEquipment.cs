// Written for the build: the popup that ~/WEB/Forms/Pop_SuggestedEquipment.aspx answers and no first-commit file holds.
// Pop_PackagesConfiguration's Apply opens it with the pre-packing list (IdPrePackingList). It reads the list's packages
// (PackagesConfigurationBLL.SelectPrePackingForSuggestedEquipment) and lists the equipment options
// SuggestedEquipmentBLL.SuggestEquipment gives for them: the first from the equipment each part is configured with (the
// rest filled by the smallest that holds them), the others from the equipment types ordered by volume; each option lists,
// per package, the equipment, how many of it and the volume and weight left unused.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SuggestedEquipment : SupplyTrackPage
    {
        // the options asked of SuggestEquipment: the configured equipment's and two by volume
        private const int Options = 3;

        protected GridView grdSuggestions;

        protected void Page_Load(object sender, EventArgs e)
        {
            int idPrePackingList;
            if (!IsPostBack && int.TryParse(Request.QueryString["IdPrePackingList"], out idPrePackingList))
            {
                LoginInfo li = getLoginInfo();
                IList<PackagesConfiguration> packages = new PackagesConfigurationBLL(li).SelectPrePackingForSuggestedEquipment(
                    new PackagesConfiguration { IdPrePackage = idPrePackingList, Culture = li.Culture });
                IList<EquipmentOption> options = packages.Count > 0
                    ? new SuggestedEquipmentBLL(li) { ParentPage = this }.SuggestEquipment(packages, Options) : new List<EquipmentOption>();
                grdSuggestions.Columns[1].HeaderText = Resources.SupplyTrack.Equipment;
                grdSuggestions.Columns[2].HeaderText = Resources.SupplyTrack.Package;
                grdSuggestions.Columns[3].HeaderText = Resources.SupplyTrack.Quantity;
                grdSuggestions.DataSource = options.SelectMany((o, i) => o.LstSuggestions.Select(s => new
                {
                    Option = i + 1, s.Equipment, s.IdPrePackage, s.Quantity, s.WastedVolume, s.WastedWeight
                })).ToList();
                grdSuggestions.DataBind();
            }
        }
    }
}
