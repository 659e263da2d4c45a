// Namespaces that 013 imports (using directives) but from which no caller takes a type: each needs one type to exist
// in this assembly for the import to resolve.
namespace Brimelor.Shared.Objects
{
	internal static class NamespaceHolder { }
}

namespace Brimelor.Shared.UI.WebControls
{
	internal static class NamespaceHolder { }
}
