using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Text;

namespace SupplyTrack.WEB.UserControls
{
#if false // declared by src/swWebService/UserControls/SearchForm.ascx.cs, whose sender is the TableTreeControl Pag_SATPedimentoAudit's request_child takes
    public delegate TableModel TableTreeHandler(object sender, TableModel parentTable, object key);
#endif

    public partial class TableTreeControl : System.Web.UI.UserControl
    {
        public event TableTreeHandler RequestChild;

        public void Initialize(TableModel table)
        {
            this.rptTables.DataSource = new TableModel[] { table };
            this.rptTables.DataBind();
        }

        public void Clear()
        {
            this.rptTables.DataSource = new TableModel[0];
            this.rptTables.DataBind();
        }

        protected void selectedRowChanged_Event(object sender, EventArgs e)
        {
            TableModelControl tmc = sender as TableModelControl;
            TableModel table = tmc.Table;
            object key = table.SelectedRowKey;

            // build new list of tables
            List<TableModel> l = new List<TableModel>();
            foreach (RepeaterItem item in rptTables.Items)
            {

                TableModelControl currTmc = item.FindControl("tmc") as TableModelControl;
                l.Add(currTmc.Table);

                if (currTmc.Table == table)
                {
                    break;
                }
            }

            if (RequestChild != null)
            {
                TableModel child = RequestChild(this, table, key);
                if (child != null)
                {
                    l.Add(child);
                }
            }

            rptTables.DataSource = l;
            rptTables.DataBind();
        }

        protected void btnToggle_Click(object sender, EventArgs e)
        {
            HtmlInputImage img = sender as HtmlInputImage;
            if (img != null && img.Parent != null)
            {
                Control pnlContent = img.Parent.FindControl("pnlContent");
                if (pnlContent.Visible)
                {
                    pnlContent.Visible = false;
                    img.Src = Urls.Image_SectionClosed();
                }
                else
                {
                    pnlContent.Visible = true;
                    img.Src = Urls.Image_SectionOpen();
                }
            }
        }

        protected string section_title_style(bool alt)
        {
            StringBuilder str = new StringBuilder();
            str.Append("font-size: 13px;");
            str.Append("font-weight: bold;");

            if (alt)
            {
                str.Append("background-color:#bccad7;");
                str.Append("color:#1f4f73;");
            }
            else
            {
                str.Append("background-color:#7a96ab;");
                str.Append("color:#ffffff;");
            }

            return str.ToString();
        }
    }
}
