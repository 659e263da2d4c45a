/*
 * Radio-button list offering every value of the report format enum, with PDF selected by default.
 * Items are added only once, in OnInit or earlier if ReportFormat is set first, guarded by
 * _inited. Each enum value is stored in its string form as both item value and text, and the
 * getter parses it back.
 */
using System;

namespace SupplyTrack.WEB.UserControls
{
    public partial class ReportFormatSelector : System.Web.UI.UserControl
    {
        /// <summary>
        /// Set to true before the items are added, because the PDF assignment at the end of
        /// initOnce goes through the setter, which calls initOnce again and must return at once.
        /// </summary>
        private bool _inited = false;

        public System.Web.UI.WebControls.RepeatLayout RepeatLayout
        {
            set { rblReportFormat.RepeatLayout = value; }
            get { return rblReportFormat.RepeatLayout; }
        }

        public System.Web.UI.WebControls.RepeatDirection RepeatDirection
        {
            set { rblReportFormat.RepeatDirection = value; }
            get { return rblReportFormat.RepeatDirection; }
        }

        public SupplyTrack.Tools.ReportFormat ReportFormat
        {
            get
            {
                return Brimelor.Shared.Tools.Transform.ToEnum<SupplyTrack.Tools.ReportFormat>(rblReportFormat.SelectedValue);
            }
            set 
            {
                // Builds the items first so that the string being selected has a matching list
                // item.
                initOnce();
                rblReportFormat.SelectedValue = Brimelor.Shared.Tools.Transform.EnumToString<SupplyTrack.Tools.ReportFormat>(value); 
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            initOnce();
        }

        private void initOnce()
        {
            if (!_inited)
            {
                _inited = true;
                string text;
                string val;
                foreach (SupplyTrack.Tools.ReportFormat file in Enum.GetValues(typeof(SupplyTrack.Tools.ReportFormat)))
                {
                    text = Brimelor.Shared.Tools.Transform.EnumToString<SupplyTrack.Tools.ReportFormat>(file);
                    val = text;
                    rblReportFormat.Items.Add(new System.Web.UI.WebControls.ListItem { Value = text, Text = val });
                }

                ReportFormat = SupplyTrack.Tools.ReportFormat.PDF;
            }
        }
    }
}
