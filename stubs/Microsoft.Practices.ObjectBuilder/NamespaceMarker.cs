// Microsoft.Practices.ObjectBuilder: a plain stand-in. SupplyTrack (013) imports the namespace and calls nothing in it.
namespace Microsoft.Practices.ObjectBuilder { internal class NamespaceMarker { } }
