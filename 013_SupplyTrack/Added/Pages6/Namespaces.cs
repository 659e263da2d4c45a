// Written for the build: namespaces that pages of list s6 (Prepedimento, DocumentoTransporte, BL and DODA pages) import
// with a using directive but that no project file declares, and from which they take no type. An import needs one type
// in the namespace for it to resolve; each holder below gives its namespace (and the enclosing ones). A holder is declared
// only where no 013 code resolves that name to a type, so no holder hides a type.
namespace SupplyTrack.BLL.Others { internal static class Pages6NamespaceHolder { } }
namespace CRE.SupplyTrack.Prepedimento { internal static class Pages6NamespaceHolder { } }
namespace MELTEMEX.Administracion.Clases { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.Logging { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.Framework.Services.sptk { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.Objects.Pedimentos { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.Adapter.eBrokers { internal static class Pages6NamespaceHolder { } }
namespace TalmeRo.eHub.Objects { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.Tools.Globals { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.WEB.Logger.Classes { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.WEB.Logger.Enums { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.WEB.Logger.Util { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.WEB.Logger.Objects { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.WEB.Logger.Controls.ControlHandlers.LogHandlers { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.WEB.Logger.Exceptions { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.Audit.Objects { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.WEB.Util.Error { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.BLL.WebService { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.Web.Scripts { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.BLL.YMS { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.Objects.YMS { internal static class Pages6NamespaceHolder { } }
namespace Microsoft.Web.UI.WebControls { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.EntityLayer.Custom.BLL { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.Shared.BLL { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.Shared.Enums { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.Adapter.eFactura { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.TradeLaneAdapter.ICPresentation { internal static class Pages6NamespaceHolder { } }
namespace org.pdfbox.util { internal static class Pages6NamespaceHolder { } }
namespace org.pdfbox.pdmodel { internal static class Pages6NamespaceHolder { } }
namespace ERV.Formas { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.Tools.Logger { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.Web.Resources { internal static class Pages6NamespaceHolder { } }
namespace SupplyTrack.Tools.User { internal static class Pages6NamespaceHolder { } }
