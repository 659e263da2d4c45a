/*
 * These classes give typed views over XML nodes for schema types whose metadata sits in
 * Yard_Reception_InOut_TypeInfo.binder. Each top-level class hands its node to TypeBase and builds
 * StaticInfo from the binder's type table on every get. The simple types only add an EnumValues
 * list that ends in Invalid = -1. MeasureUnit is the one complex type: its constructor binds three
 * attribute accessors to itself, and these read and write the owner's node through
 * XmlTreeOperations.
 */
using System;
using System.Collections;
using System.Xml;
using Altova;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.Yard_Reception_InOut
{
	public class MeasureType : TypeBase
	{
	  public static Altova.Xml.Meta.SimpleType StaticInfo
	  {
		get
		{
		  // A new SimpleType wrapper is built on each get; the constant picks this type's entry in
		  // binder.Types.
		  return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_MeasureType]);
		}
	  }

		/// <summary>
		/// MeasureUnit.Type2 maps member n to facet n+1, so these ten members pair with facets 1
		/// through 10. Invalid lies outside that range, and the setter rejects it.
		/// </summary>
		public enum EnumValues
		{
			eDISTANCE 	= 0,
			eWEIGHT 	= 1,
			eVOLUME 	= 2,
			eOTHERS 	= 3,
			eLENGTH 	= 4,
			eTIME 	= 5,
			eCAPACITY 	= 6,
			eSURFACE 	= 7,
			eFULL_EQUIPMENT 	= 8,
			eCHARTER 	= 9,
			
			Invalid = -1
		};

		public MeasureType(System.Xml.XmlNode init) : base(init)
		{ 
			instantiateMembers();
		}

		/// <summary>
		/// A simple type has no member accessors, so this stays empty, though the constructor still
		/// calls it.
		/// </summary>
		private void instantiateMembers()
		{
		}

	}

	public class MeasureUnit : TypeBase
	{
	  public static Altova.Xml.Meta.ComplexType StaticInfo
	  {
		get
		{
		  return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_MeasureUnit]);
		}
	  }

		/// <summary>
		/// The accessor stores no value of its own. Each read and write goes back to owner.Node
		/// through the stored MemberInfo, so changes made to the node elsewhere show up on the next
		/// read.
		/// </summary>
		public class MemberAttribute_Name
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Name(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					// Value only converts the found attribute to text. To check whether the
					// attribute is present, use Exists, which asks owner.GetAttribute with the
					// same MemberInfo.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); 
				}

				set
				{
					// The setter goes through the same MemberInfo as the getter, so Value, Exists
					// and Remove all act on one attribute.
					XmlTreeOperations.SetValue(owner.Node, this.info, value); 
				}
			}

			public bool Exists()
			{	
				return null != owner.GetAttribute(this.info);
			}

			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
		}

		/// <summary>
		/// This follows the same pattern as MemberAttribute_Name but is bound to the ISOCode
		/// member.
		/// </summary>
		public class MemberAttribute_ISOCode
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ISOCode(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); 
				}

				set
				{
					XmlTreeOperations.SetValue(owner.Node, this.info, value); 
				}
			}

			public bool Exists()
			{	
				return null != owner.GetAttribute(this.info);
			}

			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
		}

		/// <summary>
		/// This has the same accessors as the other two, plus EnumerationValue, which translates
		/// between the attribute text and MeasureType.EnumValues.
		/// </summary>
		public class MemberAttribute_Type2
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Type2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); 
				}

				set
				{
					XmlTreeOperations.SetValue(owner.Node, this.info, value); 
				}
			}

			public bool Exists()
			{	
				return null != owner.GetAttribute(this.info);
			}

			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}

			public MeasureType.EnumValues EnumerationValue
			{
				get
				{
					// The attribute text is matched by GetEnumerationIndex, given start 1 and
					// count 10, and the result is cast to the enum. This mirrors the setter's
					// offset of one.
					return (XmlV2Class.Yard_Reception_InOut.MeasureType.EnumValues) GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info), 1, 10);
				}

				set
				{
					// Only 0 to 9 get through, so Invalid (-1) throws IndexOutOfRangeException
					// before the node is touched. For example, eWEIGHT (1) writes
					// facets[2].stringValue.
					if ((int)value >= 0 && (int)value < 10)
						XmlTreeOperations.SetValue(owner.Node, this.info, this.info.DataType.facets[(int)value + 1].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}

		}

		/// <summary>
		/// These three fields are set only by instantiateMembers, which runs from the constructor,
		/// and each one is bound to this instance.
		/// </summary>
		public MemberAttribute_Name Name; 
		public MemberAttribute_ISOCode ISOCode; 
		public MemberAttribute_Type2 Type2; 
		public MeasureUnit(System.Xml.XmlNode init) : base(init)
		{ 
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each accessor takes its MemberInfo from binder.Members, indexed by a per-attribute
			// constant.
			Name = new MemberAttribute_Name(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			ISOCode = new MemberAttribute_ISOCode(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			Type2 = new MemberAttribute_Type2(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
		}

		public void SetXsiType()
		{
			// This writes xsi:type in the XMLSchema-instance namespace with MeasureUnit as an
			// unqualified name, which tags the element with its type explicitly.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "MeasureUnit", ""));
		}

		/// <summary>
		/// The enumerator wraps an inner enumerator whose items must be XmlNode; any other item
		/// fails the cast in Current.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{ }

			public override object Current
			{
				get
				{
					// Every read of Current builds a new MeasureUnit, so two reads on the same
					// step give different wrapper objects over one node.
					return new XmlV2Class.Yard_Reception_InOut.MeasureUnit((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

	}

	public class MethodOfValuation : TypeBase
	{
	  public static Altova.Xml.Meta.SimpleType StaticInfo
	  {
		get
		{
		  return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_MethodOfValuation]);
		}
	  }

		/// <summary>
		/// This has eleven members numbered 0 to 10. No accessor for this type appears here, so
		/// nothing above relies on the facet offset for it.
		/// </summary>
		public enum EnumValues
		{
			eTRANSACTION_VALUE_SIMILAR_GOODS 	= 0,
			eMERCHANTABILITY 	= 1,
			eTRANSACTION_VALUE_OF_GOODS 	= 2,
			eTRANSACTION_VALUE_OF_IDENTICAL_GOODS 	= 3,
			eVALUE_OF_SALES_PRICE 	= 4,
			eREBUILT_VALUE 	= 5,
			eTRANSACTION_VALUE_OF_LAST_RESORT 	= 6,
			eLAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL 	= 7,
			eLAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE 	= 8,
			eLAST_RESORT_UNIT_PRICE_VALUE_SALE 	= 9,
			eREBUILT_VALUE_LAST_RESORT 	= 10,
			
			Invalid = -1
		};

		public MethodOfValuation(System.Xml.XmlNode init) : base(init)
		{ 
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}

	public class MinimumType : TypeBase
	{
	  public static Altova.Xml.Meta.SimpleType StaticInfo
	  {
		get
		{
		  return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_MinimumType]);
		}
	  }

		/// <summary>
		/// There are two real members, so a value-to-facet mapping like the one for Type2 would
		/// span two entries.
		/// </summary>
		public enum EnumValues
		{
			eUM 	= 0,
			eCOST 	= 1,
			
			Invalid = -1
		};

		public MinimumType(System.Xml.XmlNode init) : base(init)
		{ 
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}

	public class NotificationType : TypeBase
	{
	  public static Altova.Xml.Meta.SimpleType StaticInfo
	  {
		get
		{
		  return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_NotificationType]);
		}
	  }

		/// <summary>
		/// Members are numbered 0 to 3 in declaration order; Invalid marks a value outside the
		/// list.
		/// </summary>
		public enum EnumValues
		{
			eException 	= 0,
			eTransaction 	= 1,
			eInvitation 	= 2,
			eMessage 	= 3,
			
			Invalid = -1
		};

		public NotificationType(System.Xml.XmlNode init) : base(init)
		{ 
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}

	public class OperationType : TypeBase
	{
	  public static Altova.Xml.Meta.SimpleType StaticInfo
	  {
		get
		{
		  return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_OperationType]);
		}
	  }

		/// <summary>
		/// Like the other simple types, this class only wraps its node; it declares no accessors
		/// and adds no state beyond TypeBase.
		/// </summary>
		public enum EnumValues
		{
			eI 	= 0,
			eE 	= 1,
			
			Invalid = -1
		};

		public OperationType(System.Xml.XmlNode init) : base(init)
		{ 
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}

	public class OrderClassification : TypeBase
	{
	  public static Altova.Xml.Meta.SimpleType StaticInfo
	  {
		get
		{
		  return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_OrderClassification]);
		}
	  }

		/// <summary>
		/// This has two members, 0 and 1, followed by Invalid = -1.
		/// </summary>
		public enum EnumValues
		{
			eM 	= 0,
			eS 	= 1,
			
			Invalid = -1
		};

		public OrderClassification(System.Xml.XmlNode init) : base(init)
		{ 
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}

	public class OrderType : TypeBase
	{
	  public static Altova.Xml.Meta.SimpleType StaticInfo
	  {
		get
		{
		  return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_OrderType]);
		}
	  }

		/// <summary>
		/// This has two members, eOpen and eClosed, numbered 0 and 1.
		/// </summary>
		public enum EnumValues
		{
			eOpen 	= 0,
			eClosed 	= 1,
			
			Invalid = -1
		};

		public OrderType(System.Xml.XmlNode init) : base(init)
		{ 
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}

	public class OwnType : TypeBase
	{
	  public static Altova.Xml.Meta.SimpleType StaticInfo
	  {
		get
		{
		  return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_OwnType]);
		}
	  }

		public enum EnumValues
		{
			eOwn 	= 0,
			eThird_Parties 	= 1,
			
			Invalid = -1
		};

		/// <summary>
		/// The node goes straight to TypeBase, and instantiateMembers is then a no-op, as in every
		/// simple type here.
		/// </summary>
		public OwnType(System.Xml.XmlNode init) : base(init)
		{ 
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	}
}
