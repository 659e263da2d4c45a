/*
 * Wraps an XML node whose string content is limited to a fixed list. The raw text is available
 * through Value, and its position in that list through EnumerationValue. Both properties use the
 * same member metadata from the shared binder, so writing either one changes what the other
 * returns. SetXsiType marks the element's type explicitly on the node.
 */
using System;

using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;


namespace XmlV2Class.CertificateOfOriginDetail
{
public class LogMessageType : Altova.Xml.TypeBase {
	
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
				return new Altova.Xml.Meta.ComplexType((Altova.Xml.MetaType)CertificateOfOriginDetail_TypeInfo.binder.Types[(int)CertificateOfOriginDetail_TypeInfo._altova_ti_altova_LogMessageType]);
			}
		}
	
	public LogMessageType (System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

	private void instantiateMembers() {
	}

	/// <summary>
	/// Enumeration value of enumerated xsd:string
	/// </summary>
	public EnumValues EnumerationValue {
		get {
			Altova.TypeInfo.MemberInfo meminfo = CertificateOfOriginDetail_TypeInfo.binder.Members[(int)CertificateOfOriginDetail_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
			// Reads the text and asks the base class for its position among facets 0 to 3. The
			// result is cast directly to EnumValues, whose members are declared in facet order, so
			// eERROR is 0 and eXML_NOT_VALID is 3.
			return (EnumValues)GetEnumerationIndex(meminfo, XmlTreeOperations.CastToString(this.Node, meminfo), 0, 4);
		}
		set {
			Altova.TypeInfo.MemberInfo meminfo = CertificateOfOriginDetail_TypeInfo.binder.Members[(int)CertificateOfOriginDetail_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
			// Only values 0 to 3 are accepted. For eOK (1), the string of facet 1 is written.
			// Invalid (-1), or any cast integer outside the range, throws IndexOutOfRangeException
			// and leaves the node unchanged.
			if ((int)value >= 0 && (int)value < 4)
				XmlTreeOperations.SetValue(this.Node, meminfo, meminfo.DataType.facets[(int)value].stringValue);
			else
				throw new IndexOutOfRangeException();
		}
	}
	public System.String Value {
		get {
			Altova.TypeInfo.MemberInfo meminfo = CertificateOfOriginDetail_TypeInfo.binder.Members[(int)CertificateOfOriginDetail_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
			// Unlike the EnumerationValue setter, the Value setter writes any string without
			// checking it against the list.
			return XmlTreeOperations.CastToString(this.Node, meminfo);
		}
		set {
			Altova.TypeInfo.MemberInfo meminfo = CertificateOfOriginDetail_TypeInfo.binder.Members[(int)CertificateOfOriginDetail_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, meminfo, value);
		}
	}
	public void SetXsiType() {
		// Adds an xsi:type attribute in the XML Schema instance namespace naming LogMessage with
		// an empty namespace.
		XmlTreeOperations.SetAttribute( this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage", ""));
	}

	internal class Enumerator : Altova.Xml.EnumeratorBase  {
		public Enumerator (System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current {
			get { return new LogMessageType((System.Xml.XmlNode)InnerCurrent); }
		}
	}

	public enum EnumValues {
		eERROR,		// ERROR
		eOK,		// OK
		eUSER_PASSWORD_NOT_AUTHORIZED,		// USER_PASSWORD_NOT_AUTHORIZED
		eXML_NOT_VALID,		// XML_NOT_VALID
		 /// <summary>
		 /// Lies below every facet position, which all start at 0, so it never matches a valid
		 /// index.
		 /// </summary>
		 Invalid = -1 
	}

}
} // namespace XmlV2Class.CertificateOfOriginDetail
