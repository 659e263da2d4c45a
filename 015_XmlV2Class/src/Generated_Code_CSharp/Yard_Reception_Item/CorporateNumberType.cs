/*
 * Wraps an XmlNode as a complex schema type with a single string value, located by one member
 * entry of the Yard_Reception_Item binder. Value routes get and set through XmlTreeOperations on
 * Node, and the nested Enumerator converts each item of an inner enumerator into a new
 * CorporateNumberType.
 */
using Altova.Types;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using Altova.Xml;
using Altova.TypeInfo;

namespace XmlV2Class.Yard_Reception_Item
{
	public class CorporateNumberType : Altova.Xml.TypeBase
	{		
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Altova.TypeInfo.Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Types[Altova.TypeInfo.Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_ti_altova_CorporateNumberType]);
			}
		}

		public CorporateNumberType(System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}

	
		#region   Base and derived types support for this type
		
		#endregion
		#region Value
		public string Value
		{
			get {
			    // The getter and the setter share this member entry, so a value set here is read
			    // back from the same place in Node.
			    MemberInfo memberInfo = Altova.TypeInfo.Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Members[Altova.TypeInfo.Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
			    return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set {
			    MemberInfo memberInfo = Altova.TypeInfo.Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Members[Altova.TypeInfo.Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
			    Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		#endregion
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) {}
			public override object Current
			{
				get {
					// A non-node item makes the XmlNode cast throw InvalidCastException. Current
					// returns a newly built wrapper each time it is read.
					return new CorporateNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
