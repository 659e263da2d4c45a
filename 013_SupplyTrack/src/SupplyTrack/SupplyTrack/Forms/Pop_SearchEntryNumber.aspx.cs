using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
  public partial class Pop_SearchEntryNumber : SupplyTrackPage
  {
    protected void Page_Load(object sender, EventArgs e)
    {
      if (!IsPostBack)
      {
        this.inicializar();
      }
    }

    public void inicializar()
    {
      this.txtEntryNumber.Text = Request.QueryString["EntryNumber"];
      this.loadPatents(); 
      this.loadEntryNumbers();

    }

    /// <summary>
    /// carga ddlPatent 
    /// </summary>
    public void loadPatents()
    {
      LoginInfo loginInfo = getLoginInfo();
      PatentXEntityBLL obBll = new PatentXEntityBLL(loginInfo);      
      PatentXEntityFinder Finder = new PatentXEntityFinder();
      Finder.Culture = loginInfo.Culture;
      Finder.Active = true;
      IList<PatentXEntity> clList = new List<PatentXEntity>();

      clList = obBll.SelectPatent(Finder);
      ddlPatent.Items.Clear();
      ddlPatent.SelectedIndex = -1;
      ddlPatent.SelectedValue = null;
      ddlPatent.ClearSelection();
      ddlPatent.DataSource = clList;
      ddlPatent.DataTextField = "NumCountryName";
      ddlPatent.DataValueField = "IdPatent";
      ddlPatent.DataBind();
      ddlPatent.Items.Add("(---)");
      ddlPatent.Items[ddlPatent.Items.Count - 1].Value = "-1";
      ddlPatent.SelectedValue = "-1";
    }

    /// <summary>
    /// Metodo que recibe el numero de pagina en que se encuentra para cambiar de pagina
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void grdEntryNumbers_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {

      grdEntryNumbers.PageIndex = e.NewPageIndex;
      this.loadEntryNumbers(); 
    }

    /// <summary>
    /// obtenemos datos del formulario y metodo cargar Numero ingreso
    /// </summary>
     public void loadEntryNumbers()
    {
      LoginInfo loginInfo = getLoginInfo();
      EntryNumberBLL EntryNumberBLL = new EntryNumberBLL(loginInfo);
      clsEntryNumber EntryNumber = new clsEntryNumber();
      int idPatent = int.Parse(ddlPatent.SelectedValue);
      string EntryNumberPatent = txtEntryNumber.Text;
     
      IList<clsEntryNumber> results = EntryNumberBLL.SearchEntryNumber(EntryNumberPatent, idPatent);
      grdEntryNumbers.DataSource = results;
      grdEntryNumbers.DataBind(); 
    }

     /// <summary>
     /// Acción del botón de busqueda
     /// </summary>
     /// <param name="sender"></param>
     /// <param name="e"></param>
     protected void btnSearch_Click(object sender, EventArgs e)
     {
         loadEntryNumbers();
     }

    /// <summary>
    /// Metodo encargado de ejecutar acción de las filas de la grilla
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void grdEntryNumbers_RowCommand(object sender, GridViewCommandEventArgs e)
    {
      int EntryNumber;
      switch (e.CommandName)
      {
        case "Select":
          EntryNumber = int.Parse(e.CommandArgument.ToString().Trim());
          ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "me",
          "javascript:window.opener.__doPostBack('PageBack'," + EntryNumber + ");window.close();", true);

          break;
      }
    }
  }
}
