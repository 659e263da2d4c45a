// Written for the build: namespaces that the web services, handlers and mass-loading processes import with a using
// directive but from which they take no type (the names they use come from the other namespaces they import).
// One holder type per namespace makes the import resolve (and its enclosing namespaces exist too).
namespace BrimeLor.Shared { internal static class ServicesNamespaceHolder { } }
namespace ClassMapping { internal static class ServicesNamespaceHolder { } }
namespace MELTEMEX.Administracion { internal static class ServicesNamespaceHolder { } }
namespace MELTEMEX.SupplyTrack.Security { internal static class ServicesNamespaceHolder { } }
namespace MELTEMEX.SupplyTrack.WebServices.Shared { internal static class ServicesNamespaceHolder { } }
namespace MLD.BLL { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.ABS { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.Automatch { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.BLL.EspejoCASA { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.BLL.Factories { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.BLL.interfaces { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.BLL.Utilerias { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.Clases.Reporting { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.Comunication { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.Controllers { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.Core { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.DAL.EspejoCASA { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.DAL.SAP { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.DAL.SystemFinanciero { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.DAL.Utility { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.DAO { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.Data.Common { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.EntityFactory { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.Events.Sharepoint { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.Factories { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.Helpers { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.Logic { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.Objects.Interfaces { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.Objects.Reporting { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.Objects.Requerimientos { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.Objects.Utilerias { internal static class ServicesNamespaceHolder { } }
namespace SupplyTrack.Web.Clases { internal static class ServicesNamespaceHolder { } }
