// Written for the build: namespaces that pages of list s5 import with a using directive but that no project file declares.
// An import needs one type in the namespace for it to resolve; each holder below gives its namespace.
namespace SupplyTrack.WEB.Forms.Constants { internal static class Pages5NamespaceHolder { } }
namespace WebControlsEx.Telerik { internal static class Pages5NamespaceHolder { } }
namespace ioFTP { internal static class Pages5NamespaceHolder { } }
namespace TalmeRo.eHub.Adapters.SupplyTrack.WSBindings { internal static class Pages5NamespaceHolder { } }
