/*
 * Static helpers that bind data into web controls. The two grid methods apply the same grid
 * settings, and only FillOboutGrid goes on to bind a source. The two combo fillers bind a
 * DropDownList from a DataTable or a list and can put a placeholder item first. LimpiarCombo
 * resets a list to one placeholder, and BuscarEnCombo selects by value. The value "-1" marks
 * "nothing chosen" across all these helpers, so callers should read a SelectedValue of "-1" as no
 * selection.
 */
using System;
using System.Data;


using System.Collections.Generic;
using System.Web.UI.WebControls;
using Obout.Grid;



namespace SupplyTrack.Objects.Others
{
    public abstract class FillObjects
    {
        public static void FillOboutGrid(Grid grid, object source, string culture)
        {
            // Automatic column generation is off, so the grid must already declare its columns
            // before binding.
            grid.AutoGenerateColumns = false;
            grid.FolderLocalization = "../Resources/GridStyle/Localization";
            grid.FolderStyle = "../Resources/GridStyle";
            // Uses the first two characters of the culture name, so "es-MX" gives "es"; a name
            // shorter than two characters throws.
            grid.Language = culture.Substring(0, 2);
            grid.DataSource = source;
            grid.DataBind();
        }

        public static void LoadStyleOboutGrid(Grid grid, string culture)
        {
            grid.AutoGenerateColumns = false;
            grid.FolderLocalization = "../Resources/GridStyle/Localization";
            grid.FolderStyle = "../Resources/GridStyle";
            grid.Language = culture.Substring(0, 2);
        }

        public static void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;

            Combo.DataSource = tblTabla;
            Combo.DataBind();

            // The placeholder goes in after DataBind, which clears existing items by default; its
            // text is "(No Reg)" when the table has no rows and "(------)" otherwise.
            if (AgregarItem)
            {
                String Item = "(------)";

                if (tblTabla.Rows.Count == 0)
                    Item = "(No Reg)";

                Combo.Items.Insert(0, Item);

                // Giving the placeholder value "-1" and selecting it leaves no bound row chosen at
                // first.
                Combo.Items[0].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }

        public static void LlenarComboObjectWS(DropDownList Combo, IList<ObjectWS> lstObjectWS, string strTexto, string strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;

            Combo.DataSource = lstObjectWS;
            Combo.DataBind();

            if (AgregarItem)
            {
                String Item = "(------)";

                if (lstObjectWS.Count == 0)
                    Item = "(No Reg)";

                Combo.Items.Insert(0, Item);

                Combo.Items[0].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }

        public static void LimpiarCombo(DropDownList Combo)
        {
            Combo.Items.Clear();

            ListItem item = new ListItem("(---)", "-1");
            Combo.Items.Add(item);
        }

        public static void BuscarEnCombo(DropDownList Combo, String Valor)
        {
            // When there is more than one item, the selection is first reset to "-1", so a Valor
            // with no match leaves the placeholder selected.
            if (Combo.Items.Count > 1)
                Combo.SelectedValue = "-1";

            // Exact string match on item values; the first match wins and the loop stops.
            for (int i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Value == Valor)
                {
                    Combo.SelectedIndex = i;
                    break;
                }

            }
        }


    }
}
