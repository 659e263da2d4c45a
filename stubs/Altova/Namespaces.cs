// Altova runtime replacement: namespaces that generated files import with 'using' but take nothing from.
// Each needs one (internal) type to exist; nothing else of them is called.
namespace Altova.Xsd { internal static class NamespacePlaceholder { } }
namespace Altova.Xsd.Xsi { internal static class NamespacePlaceholder { } }
namespace Altova.Zip { internal static class NamespacePlaceholder { } }
namespace Altova.Net { internal static class NamespacePlaceholder { } }
namespace Altova.Schema { internal static class NamespacePlaceholder { } }
namespace Altova.Xml.Xsl { internal static class NamespacePlaceholder { } }
namespace Altova.Xml.XSLT { internal static class NamespacePlaceholder { } }
namespace Altova.Serialization { internal static class NamespacePlaceholder { } }
namespace Altova.Serialization.SchemaWrapper { internal static class NamespacePlaceholder { } }
namespace Altova.Serialization.IO { internal static class NamespacePlaceholder { } }
namespace Altova.XPath { internal static class NamespacePlaceholder { } }
namespace Altova.XQuery { internal static class NamespacePlaceholder { } }
namespace Altova.XmlSupport { internal static class NamespacePlaceholder { } }
namespace Altova.XmlSchema { internal static class NamespacePlaceholder { } }
namespace Altova.XmlSchemaTypes { internal static class NamespacePlaceholder { } }
namespace Altova.XmlSchema.Xsi { internal static class NamespacePlaceholder { } }
namespace Altova.XmlSchema.XsdParticle { internal static class NamespacePlaceholder { } }
namespace Altova.XmlSchema.Types { internal static class NamespacePlaceholder { } }
namespace Altova.XmlDom { internal static class NamespacePlaceholder { } }
namespace Altova.Xml.ReflectionTools { internal static class NamespacePlaceholder { } }
namespace Altova.Xml.XmlSpy { internal static class NamespacePlaceholder { } }
namespace Altova.Xml.Schema { internal static class NamespacePlaceholder { } }
namespace Altova.DigitalSignature { internal static class NamespacePlaceholder { } }
namespace Altova.Collections { internal static class NamespacePlaceholder { } }
namespace Altova.CodeLibrary { internal static class NamespacePlaceholder { } }
namespace Altova.CodeLibrary.Xml { internal static class NamespacePlaceholder { } }
namespace Altova.CodeLibrary.Types { internal static class NamespacePlaceholder { } }
namespace Altova.CanonBase { internal static class NamespacePlaceholder { } }

// The exceptions that generated files alias with 'using' (__AltovaException, __AltovaXPathException).
namespace Altova { public class Exception : System.Exception { public Exception(string message) : base(message) { } } }
namespace Altova.Xml.XPath { public class XPathException : Altova.Exception { public XPathException(string message) : base(message) { } } }
