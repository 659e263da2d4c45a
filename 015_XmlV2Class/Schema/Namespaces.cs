// Schemas whose namespaces 013 imports with 'using' (OrdenCompraBLL, PedimentoBLL.2) and takes no class from:
// each namespace needs one type to exist; nothing else of them is called.
namespace XmlV2Class.Comcoms { internal static class NamespacePlaceholder { } }
namespace XmlV2Class.Dispatch_Advice { internal static class NamespacePlaceholder { } }
namespace XmlV2Class.Order_Ack { internal static class NamespacePlaceholder { } }

// The node-list base that generated Enumerator classes of some schemas name in the part's namespace.
namespace XmlV2Class
{
	public abstract class EnumeratorBase : Altova.Xml.EnumeratorBase { protected EnumeratorBase(System.Collections.IEnumerator inner) : base(inner) { } }
}
namespace XmlV2Class.Sales_Invoice
{
	public abstract class EnumeratorBase : Altova.Xml.EnumeratorBase { protected EnumeratorBase(System.Collections.IEnumerator inner) : base(inner) { } }
}
