/*
 * Wraps an XmlNode holding one of three coded strings. Value reads and writes it as raw text, and
 * EnumerationValue reads and writes it as an EnumValues member. Both go through the same unnamed
 * binder member, so they always reflect one underlying text. SetXsiType tags the node with
 * xsi:type EventType. The nested Enumerator yields an EventTypeType for each inner node.
 */
using Altova.Xml;
using Altova.TypeInfo;
using System.Collections;
using System.Xml;

namespace XmlV2Class.GoodsTransferProof
{
	public class EventTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_EventTypeType]);
			}
		}
		
		public EventTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers() 
		{
		}
		
		public EventTypeType.EnumValues EnumerationValue
		{
			get
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// The bounds 0 and 3 span eDAILY, eWEEKLY and eMONTHLY. They must stay equal to
				// the setter's check and the enum's member count.
				return (EventTypeType.EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 3);
			}
			set
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// The ordinal indexes the facet list, so eMONTHLY (2) writes the text of
				// facets[2]. Invalid (-1) or a cast int such as 3 fails the check and throws
				// IndexOutOfRangeException.
				if ((int)value >= 0 && (int)value < 3) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException();
			}
		}
		
		public string Value 
		{
			get
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
		public void SetXsiType()
		{
			// Records EventType as the node's xsi:type in the schema-instance namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("EventType", ""));
		}
	
		/// <summary>
		/// The cast in Current requires each inner item to be an XmlNode; a new wrapper is created
		/// on every read of Current.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
		
			public override object Current
			{
				get
				{
					return new EventTypeType((XmlNode)InnerCurrent);
				}
			}
		}
		public enum EnumValues : int 
		{
			eDAILY = 0,
			eWEEKLY = 1,
			eMONTHLY = 2,
			Invalid = -1
		}
	}

}
