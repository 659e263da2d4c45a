/*
 * Wraps one XML node and reads or writes its text as a string through Value; StaticInfo gives the
 * schema descriptor and the nested Enumerator turns a sequence of nodes into wrappers.
 */
using System.Collections;
using System.Xml;
using Altova;
using Altova.Xml;
using Altova.Zip;
using Altova.Net;
using Altova.TypeInfo;

namespace XmlV2Class.WMS_Reception_Item
{
	public class ISOCountryType3 : Altova.Xml.TypeBase
	{
		#region Static Members
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get {return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_ISOCountryType3]);}
		}
		#endregion
		#region Construction
		public ISOCountryType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Construction
		public string Value 
		{
			get { 
				// Getter and setter fetch the same member entry by index, so both always act on
				// the same part of Node.
				MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#region Enumerator
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			override public object Current
			{
				// The cast to XmlNode throws InvalidCastException if the inner enumerator yields
				// anything else.
				get {return new ISOCountryType3((XmlNode)InnerCurrent);}
			}
		}
		#endregion //Enumerator
	}
}
