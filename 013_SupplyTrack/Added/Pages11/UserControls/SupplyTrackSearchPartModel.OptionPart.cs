// Written for the build: Pag_SearchRelease calls searchPartModel.OptionPart(true) after setting the control's Type
// (Purchase, Sales or Resources) and no file holds the method. Like Pop_ReleaseConfiguration does by hand, the option
// captions the number box after the kind of material the control searches (part, model or part/model number).
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackSearchPartModel
    {
        /// <summary>
        /// Whether the number box is captioned after the control's Type (part, model or part/model number).
        /// </summary>
        public bool IsPartOptionShown
        {
            get { return (bool)(this.ViewState["OptionPart"] ?? false); }
        }

        /// <summary>
        /// Shows (true) or leaves as it is (false) the part/model caption of the number box for the control's Type.
        /// </summary>
        /// <param name="show">True to caption the number box after the kind of material searched.</param>
        public void OptionPart(bool show)
        {
            this.ViewState["OptionPart"] = show;

            if (!show)
                return;

            switch (this.Type)
            {
                case SupplyTrackSearchPartModelType.Part:
                    this.ReferenceNumberLabelText = Resources.SupplyTrack.PartNumber;
                    break;
                case SupplyTrackSearchPartModelType.Model:
                    this.ReferenceNumberLabelText = Resources.SupplyTrack.ModelNumber;
                    break;
                case SupplyTrackSearchPartModelType.PartModel:
                    this.ReferenceNumberLabelText = Resources.SupplyTrack.PartModelNumber;
                    break;
            }
        }
    }
}
