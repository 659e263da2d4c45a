/*
 * Binds one XML node to a complex type whose content is a string, resolving metadata through
 * Purchase_Invoice_TypeInfo.binder. The constructor leaves the node with the base class. Value
 * reads or writes that node's text through XmlTreeOperations and the unnamed member's info, and
 * Enumerator wraps nodes from another enumerator as ISOCountryType5.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using Altova.Types;

namespace XmlV2Class.Purchase_Invoice
{
	/// <summary>
	/// ISO Country Type
	/// </summary>
	public class ISOCountryType5 : Altova.Xml.TypeBase
	{ 
		#region MetaInformation

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_ISOCountryType5]);
			}
		}
		#endregion
		
		#region Construction
		
		public ISOCountryType5(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		#endregion //Construction
		
		#region Instantiation
		
		private void instantiateMembers()
		{
		}
		#endregion //Instantiation
		#region Attribute accessor methods
		#endregion //Attribute accessor methods
		#region Child element accessor methods
		#endregion //Child element accessor methods
		#region Value accessor methods
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				// The string is passed unchanged to SetValue; this setter applies no format or
				// length check of its own.
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion //Value accessor methods
		#region Enumerator type
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner ) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// Each read wraps the current node anew, so two reads give different objects
					// for the same node.
					return new ISOCountryType5((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		#endregion //Enumerator type
	}
}
