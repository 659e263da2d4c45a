/*
 * Wraps XML nodes from a transport document as typed objects: eight simple types that carry a list
 * of enumeration values, and one complex type, MeasureUnit, that reads and writes three
 * attributes. Each wrapper's constructor passes its XmlNode to TypeBase and then runs
 * instantiateMembers, which binds member accessors to MemberInfo entries looked up by index in
 * Transport_Document_TypeInfo.binder. Attribute accessors hold the owning wrapper, not the node,
 * and reach the node through owner.Node on each call. Reads go through
 * XmlTreeOperations.FindAttribute and CastToString, and writes go through SetValue.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using Altova.Xml;
namespace XmlV2Class.Transport_Document
{
	public class MeasureType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new metadata wrapper on every access, so two reads give different objects over
		/// the same binder entry.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_MeasureType]); }
		}
	
		public MeasureType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Type2.EnumerationValue uses these members' positions, 0 to 9, as facet indexes, so their
		/// order must match the facet order in the type info. Invalid is pinned at -1 to stay
		/// outside that range.
		/// </summary>
		public enum EnumValues {
			eDISTANCE,
			eWEIGHT,
			eVOLUME,
			eOTHERS,
			eLENGTH,
			eTIME,
			eCAPACITY,
			eSURFACE,
			eFULL_EQUIPMENT,
			eCHARTER,
			Invalid = -1,
		}
	}
	
	public class MeasureUnit : Altova.Xml.TypeBase
	{
		public MemberAttribute_Name Name;
		public MemberAttribute_ISOCode ISOCode;
		public MemberAttribute_Type2 Type2;

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_MeasureUnit]); }
		}
	
		/// <summary>
		/// Member fields are filled only by instantiateMembers, so they stay null until this
		/// constructor has run.
		/// </summary>
		public MeasureUnit(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each accessor gets the MemberInfo for its own attribute, and that entry decides
			// which attribute name the reads and writes touch.
			Name = new MemberAttribute_Name(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			ISOCode = new MemberAttribute_ISOCode(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			Type2 = new MemberAttribute_Type2(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
		}

		/// <summary>
		/// Writes xsi:type with the local name MeasureUnit and an empty namespace, so a reader of
		/// the XML can see the element's type even where the element name alone does not give it.
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MeasureUnit", ""));
		}
		/// <summary>
		/// Adapts an enumerator of XmlNodes into MeasureUnit wrappers.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override Object Current
			{
				get
				{
					// Makes a fresh wrapper on each read of Current. An item that is not an
					// XmlNode makes the cast throw InvalidCastException.
					return new MeasureUnit((XmlNode)InnerCurrent);
				}
			}
		}
	
		/// <summary>
		/// Gives typed string access to one attribute of the owner. The same shape is repeated for
		/// ISOCode and Type2.
		/// </summary>
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public String Value
			{
				get
				{
					// FindAttribute locates the attribute from the member info, and CastToString
					// turns it into text under that member's data type.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Presence is tested by a null check on the attribute itself, so an attribute that is
			/// present but empty still counts as existing.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null; ;
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Wraps the member info in a new object on each access.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}

		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public String Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null; ;
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}

		/// <summary>
		/// Adds EnumerationValue, which maps the attribute text to MeasureType.EnumValues.
		/// </summary>
		public class MemberAttribute_Type2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public String Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null; ;
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

			public MeasureType.EnumValues EnumerationValue
			{
				get {
					// Looks up the attribute text among facets 0 through 10 of the member's data
					// type and casts the resulting index to the enum.
					return (MeasureType.EnumValues)GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 10);
				}
				set
				{
					// Accepts eDISTANCE (0) through eCHARTER (9). For example, eVOLUME (2) writes
					// facets[2].stringValue, while Invalid (-1) throws IndexOutOfRangeException
					// and the node is left unchanged.
					if (value >= 0 && (int)value < 10)
						XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}

		}

	}
	
	/// <summary>
	/// A simple type with no attribute accessors. Its constructor only stores the node.
	/// </summary>
	public class MethodOfValuation : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_MethodOfValuation]); }
		}
	
		public MethodOfValuation(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Members run from 0 to 6 in declaration order, with Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eTVS,
			eCV,
			eTV,
			eTVI,
			eUPVS,
			eRV,
			eLR,
			Invalid = -1,
		}
	}
	
	/// <summary>
	/// Same shape as MethodOfValuation.
	/// </summary>
	public class MinimumType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_MinimumType]); }
		}
	
		public MinimumType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// eUM is 0 and eCOST is 1.
		/// </summary>
		public enum EnumValues {
			eUM,
			eCOST,
			Invalid = -1,
		}
	}
	
	public class NotificationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_NotificationType]); }
		}
	
		public NotificationType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Positions 0 to 3 follow declaration order.
		/// </summary>
		public enum EnumValues {
			eEXCEPTION,
			eTRANSACTION,
			eINVITATION,
			eMESSAGE,
			Invalid = -1,
		}
	}
	
	public class OperationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_OperationType]); }
		}
	
		public OperationType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Positions 0 to 4 follow declaration order, and Invalid at -1 lies outside them.
		/// </summary>
		public enum EnumValues {
			eI,
			eE,
			eVN,
			eCN,
			eCU,
			Invalid = -1,
		}
	}
	
	public class OrderClassification : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_OrderClassification]); }
		}
	
		public OrderClassification(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// eM is 0 and eS is 1.
		/// </summary>
		public enum EnumValues {
			eM,
			eS,
			Invalid = -1,
		}
	}
	
	public class OrderType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_OrderType]); }
		}
	
		public OrderType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// eOPEN is 0 and eCLOSED is 1.
		/// </summary>
		public enum EnumValues {
			eOPEN,
			eCLOSED,
			Invalid = -1,
		}
	}
	
	public class OwnType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_OwnType]); }
		}
	
		public OwnType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// eOWN is 0 and eTHIRD_PARTIES is 1.
		/// </summary>
		public enum EnumValues {
			eOWN,
			eTHIRD_PARTIES,
			Invalid = -1,
		}
	}
	
}
