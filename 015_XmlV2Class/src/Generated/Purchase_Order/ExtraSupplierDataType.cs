/*
 * Gives string access to the text of one XML node. Value's get and set both fetch the member entry
 * for this type from Purchase_Order_TypeInfo.binder.Members and hand it to XmlTreeOperations with
 * Node; Enumerator wraps each node of an inner sequence in this class.
 */
namespace XmlV2Class.Purchase_Order {
using System.Xml;
using System.Collections;
using Altova.Types;
using Altova.Xml;

/// <summary>
/// A class representing the &lt;ExtraSupplierDataType&gt; element.
/// </summary>
public class ExtraSupplierDataType : TypeBase {

	/// <summary>
	/// Used by Altova Authentic for basic type analysis.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			// Looks up this class's entry in the binder's Types table and wraps it in a fresh
			// ComplexType each call.
			return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_ExtraSupplierDataType]);
		}
	}

	public ExtraSupplierDataType(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

 	private void instantiateMembers() {
	}

	/// <summary>
	/// The unnamed  property. 
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, memberInfo);
		}
		set
		{
			Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, memberInfo, value);
		}
	}



	internal class Enumerator : EnumeratorBase {
		public Enumerator(IEnumerator inner) : base(inner) {
		}
		
		public override object Current {
			get {
				// Throws InvalidCastException if the inner item is not an XmlNode.
				return new ExtraSupplierDataType((XmlNode)InnerCurrent);
			}
		}
	}
	
}
}
