/*
 * Wraps an XML node whose text is exposed as a string through Value, with the getter and setter
 * resolving the same member info from Packing_List_Item_TypeInfo.binder before calling
 * XmlTreeOperations.
 */
using System;
using Altova.Xml;
using System.Collections;

namespace XmlV2Class.Packing_List_Item
{
	public class StatusType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_StatusType]);
			}
		}
		
		
		/// <summary>
		/// The constructor hands the node to TypeBase and then runs instantiateMembers, which is
		/// empty because this type has no child members.
		/// </summary>
		public StatusType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo info0 = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node,info0);
			}
			set
			{
				Altova.TypeInfo.MemberInfo info0 = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, info0, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base (inner) {}
			public override object Current{
				get {return new StatusType((System.Xml.XmlNode)InnerCurrent);}
			}
		}
		
	}
}
