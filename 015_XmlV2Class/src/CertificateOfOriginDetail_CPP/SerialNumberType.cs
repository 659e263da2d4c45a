/*
 * Wraps one XML node as a typed view whose string content is read and written through member
 * metadata from the shared binder tables. The nested Enumerator turns raw nodes into wrappers of
 * this type.
 */
using System;

using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;


namespace XmlV2Class.CertificateOfOriginDetail
{
public class SerialNumberType : Altova.Xml.TypeBase {
	
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
				return new Altova.Xml.Meta.ComplexType((Altova.Xml.MetaType)CertificateOfOriginDetail_TypeInfo.binder.Types[(int)CertificateOfOriginDetail_TypeInfo._altova_ti_altova_SerialNumberType]);
			}
		}
	
	public SerialNumberType (System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

	private void instantiateMembers() {
	}

	public System.String Value {
		get {
			Altova.TypeInfo.MemberInfo meminfo = CertificateOfOriginDetail_TypeInfo.binder.Members[(int)CertificateOfOriginDetail_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
			// Returns the node's content as a string through the member info for this type's
			// content.
			return XmlTreeOperations.CastToString(this.Node, meminfo);
		}
		set {
			Altova.TypeInfo.MemberInfo meminfo = CertificateOfOriginDetail_TypeInfo.binder.Members[(int)CertificateOfOriginDetail_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
			// Writes back into the same node and member that the getter reads.
			XmlTreeOperations.SetValue(this.Node, meminfo, value);
		}
	}

	internal class Enumerator : Altova.Xml.EnumeratorBase  {
		public Enumerator (System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current {
			// Wraps each node lazily, once per read of Current.
			get { return new SerialNumberType((System.Xml.XmlNode)InnerCurrent); }
		}
	}

}
} // namespace XmlV2Class.CertificateOfOriginDetail
