/*
 * Wraps one XmlNode as a decimal-valued type. Value reads and writes the node's content through
 * XmlTreeOperations, using this type's member entry held in WMS_Reception_TypeInfo.binder, and the
 * nested Enumerator turns a sequence of nodes into wrappers.
 */
namespace XmlV2Class.WMS_Reception {
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using Altova.Xml;
using Altova.XmlSchema;
using Altova.Types;
using Altova.TypeInfo;

	public class CUMQuantityType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_CUMQuantityType]); }
		}		

		public CUMQuantityType(XmlNode init) : base(init)
		{ 
			instantiateMembers();
		}


		private void instantiateMembers()
		{	
		}
		public decimal Value
		{
			get	{
				Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				
				return (decimal) XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{ 
				// Builds a new wrapper on every read, so two reads give distinct objects over the
				// same node; an item that is not an XmlNode throws InvalidCastException.
				get	{ return new CUMQuantityType((XmlNode) InnerCurrent); }
			}	
		}

	}
}
