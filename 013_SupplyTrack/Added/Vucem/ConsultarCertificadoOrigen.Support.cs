// Written for the build: the names the certificate-of-origin query page (SrcT1.x Formas/ConsultarCertificadoOrigen)
// uses from the old SupplyTrack 1.x helpers and no file holds.
namespace MELTEMEX.SupplyTrack.Clases
{
    /// <summary>The names of the hidden fields ASP.NET's __doPostBack fills: the control that raised the post back
    /// and its argument (System.Web.UI.Page's postEventSourceID / postEventArgumentID).</summary>
    public static class Param
    {
        public const string PostEventSourceID = "__EVENTTARGET";
        public const string PostEventArgumentID = "__EVENTARGUMENT";
    }
}

namespace SupplyTrack.Formas
{
    /// <summary>The security objects (roles) of the certificate-of-origin query page, as SecurityBLL.IsInRole checks
    /// them. The certificate-of-origin pages check the same objects by number: 837 opens the certificate-of-origin
    /// module (MibeLio and Certificados CertificadOrigen.aspx, whose "Consultar" button leads to this page) and 847 is
    /// its search ("Buscar": Certificados CertificadOrigen.aspx enables btnBuscar, which redirects here, only with it).</summary>
    public enum Security
    {
        ConsultaCertificadoOrigen = 837,
        Buscar_CertificadoOrigen = 847
    }
}
