// Written for the build: namespaces that BLL/DAL files of 013 (names A..M) import with a using directive but from which
// they take no type (the names those files use come from namespaces they also import). An import needs one type in the
// namespace for it to resolve; each holder below gives its namespace (and the enclosing ones). Only names that no 013 or
// 007 code uses as a simple name are declared, so no holder hides a type of the same name (SupplyTrack.Constants and
// SupplyTrack.Tool would hide the Constants class and the Tool alias of other files: those imports are commented out).
namespace SupplyTrack.Validators { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Utils { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Translator { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Exceptions.DataBaseException.DALException.DALSelectException { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Tools.CatalogsSynchronizer { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Finders { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Core.Integradores.Lince.Factura { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Common { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Utilities.eHub { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Utilities.Resources { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Shared.PhraseManager { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Objects.Utils { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Objects.DTO { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.DTO.RouteMap { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.DTO.Receive.Release { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.DTO.Picking { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.DTO.Order { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.ZenvaNix { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.WebReferences.WS_ExternalAPI { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Web { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Util { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Tools.Serializers { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Tools.MasterSender { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Support { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Services { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Presentation.Services { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Objects.Wrappers { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Objects.WebAPIs { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Objects.Sequence { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Objects.LayOut { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Objects.Generics { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Objects.Dto { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Objects.Balance { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Objects.Accounting { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Mailing { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Framework { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.ExceptionHandling { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.DAL.JavascriptArrays { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.DAL.Interfaces { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.DAL.ImportationsPath { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.DAL.DaoBase { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.DAL.Accounting { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Client { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.BLL.Util { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.BLL.SupplyLogTask { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.BLL.Reporting { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.BLL.Logistics { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.BLL.Interfaces { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.BLL.Controlling.Inventory { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.BLL.Balance { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.BLL.Accounting { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.InventoryEngine.Shared { internal static class BllANamespaceHolder { } }
namespace MELTEMEX.Schedule { internal static class BllANamespaceHolder { } }
namespace InventoryEngine.DAL.Authentication { internal static class BllANamespaceHolder { } }

// Libraries of the maker that DestructionDAL (BRIRIVO.*), DischargeManualBLL (ECCNLibrary), DocumentoTransporteBLL
// (edt_Library.*) and FacturaCompraBLL.2 (TorbeLia.*) import with a using directive and take nothing from.
namespace BRIRIVO.Objects.Utils { internal static class BllANamespaceHolder { } }
namespace BRIRIVO.Logic { internal static class BllANamespaceHolder { } }
namespace ECCNLibrary { internal static class BllANamespaceHolder { } }
namespace edt_Library.Src.Model.BL { internal static class BllANamespaceHolder { } }
namespace edt_Library.Src.Model.Concrete { internal static class BllANamespaceHolder { } }
namespace edt_Library.Src.Model.DAL { internal static class BllANamespaceHolder { } }
namespace edt_Library.Src.Model.WMS { internal static class BllANamespaceHolder { } }
namespace edt_Library.Src.DAL { internal static class BllANamespaceHolder { } }
namespace TorbeLia.FTPSManager.Classes { internal static class BllANamespaceHolder { } }

// Target of the alias `using hrdw = SupplyTrack.DTO.HumanResources.DepartmentManager;` in
// src/SupplyTrack/BLL/FacturaCompraBLL.2.cs; the file calls nothing through the alias, so the class holds nothing.
namespace SupplyTrack.DTO.HumanResources { internal static class DepartmentManager { } }
namespace SupplyTrack.Objects.ANAMLog { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Objects.OrderDetail { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.DataServices { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Objects.AVCAPI.PostPedRetificacion { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Objects.AVCAPI.PostCFDI { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Objects.AVCAPI.PutCFDI { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Objects.AVCAPI.GetPedimento { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Objects.AVCAPI.GetNotificaciones { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Report { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.BLL.Globals { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Tools.AppSettings { internal static class BllANamespaceHolder { } }
// imported by ShippingNoticeBLL (SupplyTrack.Resources.* hold no class of these names; SupplyTrack.Objects.DAO neither)
namespace SupplyTrack.Resources.Log { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Resources.Warning { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Resources.Legend { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Resources.SQL { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Resources.Logic { internal static class BllANamespaceHolder { } }
namespace SupplyTrack.Objects.DAO { internal static class BllANamespaceHolder { } }
