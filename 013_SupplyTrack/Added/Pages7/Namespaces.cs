// Written for the build: namespaces that Pages7 files import and nothing else declares (their types are not used).
namespace SupplyTrack.Wrappers.Jornal { internal static class Pages7NamespaceHolder { } }
namespace SupplyTrack.Wrappers.PFLogic { internal static class Pages7NamespaceHolder { } }
namespace TalmeRo.eHub.Common.Enum { internal static class Pages7NamespaceHolder { } }
namespace SupplyTrack.WEB.Reportes { internal static class Pages7NamespaceHolder { } }
namespace DrameTec.EasyMenu { internal static class Pages7NamespaceHolder { } }
namespace DrameTec.Grid { internal static class Pages7NamespaceHolder { } }
