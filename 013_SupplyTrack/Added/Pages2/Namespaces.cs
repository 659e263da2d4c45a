// Written for the build: namespaces that pages of the "pages2" list import with a using directive but from which
// they take no type (the names those pages use come from the other namespaces they import). Each import needs one
// type in the namespace for it to resolve; a holder makes its enclosing namespaces exist too.
namespace MELTEMEX.SupplyTrack.Entidades { internal static class Pages2NamespaceHolder { } }
namespace MELTEMEX.SupplyTrack.UserControls { internal static class Pages2NamespaceHolder { } }
namespace MELTEMEX.SupplyTrack.cls { internal static class Pages2NamespaceHolder { } }
namespace MELTEMEX.Utilerias { internal static class Pages2NamespaceHolder { } }
namespace MELTEMEX.Web.Report { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.Facade { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.Logic.HES { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.Logic.Maquila.WarehouseInvoice.SAT { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.Logic.OldIbatisNet { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.Logic.Security.IBatisNet { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.Objects.Filters { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.Objects.HES.ExpressNavWs { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.Objects.Maquila.ADV { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.Objects.Maquila.ADVFilter { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.Objects.Maquila.WarehouseInvoice.ExportNAFTA { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.Objects.Shared { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.Objects.Shipments { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.Services.ELP { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.Services.ParsingSupport { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.Shared { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.WEB.AppCode { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.WEB.Base { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.WEB.HttpResponses { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.WEB.Security { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.Codificacion { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.Components { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.WEB.Code { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.WEB.Configurations { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.WEB.CustomControls { internal static class Pages2NamespaceHolder { } }
namespace SupplyTrack.WEB.Forms.Util { internal static class Pages2NamespaceHolder { } }
