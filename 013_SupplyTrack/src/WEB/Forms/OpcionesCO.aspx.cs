/*
 * A small menu page for a certificate of origin, with three localized links: edit, print and
 * attachments. Each link redirects with the Id query value passed on. The edit link is shown only
 * to users whose session login holds a given security role.
 */
namespace SupplyTrack.Formas
{
  using System;
  using System.Threading;
  using System.Globalization;
  using System.Resources;
  using System.Reflection;
  using SupplyTrack.BLL;
  using SupplyTrack;
  using Brimelor.Shared;

  public class OpcionesCO : SupplyTrackPage
  {
    protected System.Web.UI.ScriptManager ScriptManager1;
    protected System.Web.UI.UpdatePanel udpPage;
    protected System.Web.UI.WebControls.LinkButton lnkModificar;
    protected System.Web.UI.WebControls.LinkButton lnkImprimir;
    protected System.Web.UI.WebControls.LinkButton lnkImagenes;
    protected System.Web.UI.WebControls.CustomValidator cust;
    protected System.Resources.ResourceManager LocRM;
    protected void Page_Load(object sender, EventArgs e)
    {
      try
      {
        // CreateSpecificCulture turns a neutral value such as "en" into a specific culture for
        // formatting, while the UI culture keeps the session value as given.
        Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
        Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
        LocRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
        // Link captions and the role check are set only on the first request and persist through
        // view state on post-backs.
        if (!IsPostBack)
        {
          // * LINKS *
          lnkModificar.Text = LocRM.GetString("Modificar");
          lnkImprimir.Text = LocRM.GetString("Imprimir");
          lnkImagenes.Text = LocRM.GetString("Imagenes");

          // * PERMISOS *
          lnkModificar.Visible = new SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("837");//Editar CO
        }
      }
      catch (SupplyTrack.Exceptions.SupplyTrackValidationException rex)
      {
        cust.ErrorMessage = getSupplyTrackErrorMessage(rex.Message);
        cust.IsValid = false;
      }
    }

    #region Web Form Designer generated code
    override protected void OnInit(EventArgs e)
    {
      //
      // CODEGEN: This call is required by the ASP.NET Web Form Designer.
      //
      InitializeComponent();
      base.OnInit(e);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
    }
    #endregion

    protected void lnkModificar_Click(object sender, EventArgs e)
    {
      // The id is passed on as IdCertificadoOrigen with ActCO=1 and an empty CtlRetorno.
      Response.Redirect("CertificadOrigen.aspx?IdCertificadoOrigen=" + Request.QueryString["Id"] + "&ActCO=1&CtlRetorno=");
    }

    protected void lnkImprimir_Click(object sender, EventArgs e)
    {
      Response.Redirect("ImpresionDocumentos.aspx?Tipo=CO&Id=" + Request.QueryString["Id"]);
    }

    protected void lnkImagenes_Click(object sender, EventArgs e)
    {
      // The document type enum value is written into the query string by its name, followed by the
      // certificate id.
      Response.Redirect("../Web/Forms/Pag_AttachFile.aspx?DocType=" + Brimelor.Shared.Enums.DocumentGeneralType.FormadeOrigen + "&Id=" + Request.QueryString["Id"]);
    }
  }
}
