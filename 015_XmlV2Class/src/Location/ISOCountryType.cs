/*
 * Wraps an XML node of the ISOCountryType type and exposes its content as the string Value.
 * StaticInfo describes the type as a ComplexType from the shared binder, and instantiateMembers is
 * empty.
 */
using System.Xml;
using System.Collections;

using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml.Meta;
using Altova.Serialization.SchemaWrapper;

namespace XmlV2Class.Location
{
	public class ISOCountryType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { 
				return new Altova.Xml.Meta.ComplexType(Location_TypeInfo.binder.Types[Location_TypeInfo._altova_ti_altova_ISOCountryType]); 
			}
		}
	
		public ISOCountryType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Current wraps each inner item in a fresh ISOCountryType, so two reads give two separate
		/// wrappers.
		/// </summary>
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base(inner) {}
			public override object Current { get { return new ISOCountryType((System.Xml.XmlNode) InnerCurrent); } }
		}
		public string Value
		{
			get 
			{
				// Both accessors fetch the unnamed member and hand Node itself to the tree
				// operations.
				Altova.TypeInfo.MemberInfo pMemberInfo = Location_TypeInfo.binder.Members[Location_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, pMemberInfo); 
			}
			set 
			{
				Altova.TypeInfo.MemberInfo pMemberInfo = Location_TypeInfo.binder.Members[Location_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, pMemberInfo, value); 
			}
		}

	}
}
