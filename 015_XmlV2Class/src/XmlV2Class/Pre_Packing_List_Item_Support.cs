using System;
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Pre_Packing_List_Item
{
	///<summary>Represents an element of an XML tree whose type derives from the complex type MeasureUnit</summary>
	public class MeasureUnit : TypeBase
	{
		/// <summary>Provides access to meta localdata of the complex type in the XML document's Schema (XSD file)</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_MeasureUnit]); }
		}
		///<summary>Represents the attribute Name of type String</summary>
		public MemberAttribute_Name Name;
		///<summary>Represents the attribute ISOCode of type String</summary>
		public MemberAttribute_ISOCode ISOCode;
		///<summary>Represents the attribute Type of type XmlV2Class_Pre_Packing_List_Item_DatatypesAndMessageInfrastructure_1p0.MeasureType</summary>
		public MemberAttribute_Type2 Type2;
		

		public MeasureUnit(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			Name = new MemberAttribute_Name(this, Pre_Packing_List_Item_TypeInfo.binder.Members[Pre_Packing_List_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			ISOCode = new MemberAttribute_ISOCode(this, Pre_Packing_List_Item_TypeInfo.binder.Members[Pre_Packing_List_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			Type2 = new MemberAttribute_Type2(this, Pre_Packing_List_Item_TypeInfo.binder.Members[Pre_Packing_List_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
		}
		
		///<summary>Sets the xsi:type attribute of the element to MeasureUnit</summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MeasureUnit", ""));
		}
		
		internal class Enumerator
				: EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{ }
			public override object Current
			{
				get
				{
					return new MeasureUnit((XmlNode)InnerCurrent);
				}
			}
		}

		///<summary>Represents the attribute Name of the complex type MeasureUnit</summary>
		public class MemberAttribute_Name
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Name(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{ this.owner = owner; this.info = info; }
			///<summary>Gets or sets the value of the string attribute</summary>
			///<remarks>
			///<para>A get access method always returns a string. If no text content node is present, then the string is empty and HasValue() returns false. If a text content node is present, then the method returns an unescaped representation of the associated character data.</para>
			///<para>A set access method removes an existing text content node if you use it with an empty string and HasValue() returns true. You can also use the method to create a new text content node with a node value (if HasValue() returns false), when you use it with a non-empty string. In all other cases the node value is changed.</para>
			///</remarks>
			public System.String Value
			{
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			///<summary>Tests if the attribute exists</summary>
			///<returns>true, if the attribute exists</returns>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			///<summary>Removes the attribute, if it exists</summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			/// <summary>Provides access to meta localdata of the attribute in the XML document's Schema (XSD file)</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		///<summary>Represents the attribute ISOCode of the complex type MeasureUnit</summary>
		public class MemberAttribute_ISOCode
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_ISOCode(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{ this.owner = owner; this.info = info; }
			///<summary>Gets or sets the value of the string attribute</summary>
			///<remarks>
			///<para>A get access method always returns a string. If no text content node is present, then the string is empty and HasValue() returns false. If a text content node is present, then the method returns an unescaped representation of the associated character data.</para>
			///<para>A set access method removes an existing text content node if you use it with an empty string and HasValue() returns true. You can also use the method to create a new text content node with a node value (if HasValue() returns false), when you use it with a non-empty string. In all other cases the node value is changed.</para>
			///</remarks>
			public System.String Value
			{
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			///<summary>Tests if the attribute exists</summary>
			///<returns>true, if the attribute exists</returns>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			///<summary>Removes the attribute, if it exists</summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			/// <summary>Provides access to meta localdata of the attribute in the XML document's Schema (XSD file)</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		///<summary>Represents the attribute Type of the complex type MeasureUnit</summary>
		public class MemberAttribute_Type2
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Type2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{ this.owner = owner; this.info = info; }
			///<summary>Gets or sets the value of the string attribute</summary>
			///<remarks>
			///<para>A get access method always returns a string. If no text content node is present, then the string is empty and HasValue() returns false. If a text content node is present, then the method returns an unescaped representation of the associated character data.</para>
			///<para>A set access method removes an existing text content node if you use it with an empty string and HasValue() returns true. You can also use the method to create a new text content node with a node value (if HasValue() returns false), when you use it with a non-empty string. In all other cases the node value is changed.</para>
			///</remarks>
			public System.String Value
			{
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			///<summary>Tests if the attribute exists</summary>
			///<returns>true, if the attribute exists</returns>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			///<summary>Removes the attribute, if it exists</summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			/// <summary>Provides access to meta localdata of the attribute in the XML document's Schema (XSD file)</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		
			///<summary>Gets or sets the value of the attribute, using an index of the underlying XML Schema enumeration</summary>
			///<remarks><para>A get access method returns an index into the enumeration, the order of the enumeration is equivalent to the order that is used by the EnumValues enumeration.</para><para>A set access method removes an existing text content node if you use it with an index of -1 and HasValue() returns true. You can also use the method to create a new text content node with a node value (if HasValue() returns false), when you use it with an index >= 0. In all other cases the node value is changed.</para></remarks>
			///<exception cref="System.IndexOutOfRangeException">This exception is thrown if a GET or SET access method uses an illegal index.</exception>
			public MeasureType.EnumValues EnumerationValue
			{
				get { return (MeasureType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 10); }
				set 
				{ 
					if (value >= 0 && value < (MeasureType.EnumValues) 10)
						XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value+1].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
		}
	}
}

namespace XmlV2Class.Pre_Packing_List_Item
{
	///<summary>Represents a value of the XML Schema built-in type 'XmlV2Class_Pre_Packing_List_Item_DatatypesAndMessageInfrastructure_1p0.MethodOfValuation'</summary>
	public class MethodOfValuation : TypeBase
	{
		/// <summary>Provides access to meta localdata of the simple type in the XML document's Schema (XSD file)</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_MethodOfValuation]); }
		}
		
		public MethodOfValuation(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			///<summary>Corresponds to the value 'TRANSACTION_VALUE_SIMILAR_GOODS' in the XMLV2 Schema file.</summary>
			eTRANSACTION_VALUE_SIMILAR_GOODS = 0,
			///<summary>Corresponds to the value 'MERCHANTABILITY' in the XMLV2 Schema file.</summary>
			eMERCHANTABILITY = 1,
			///<summary>Corresponds to the value 'TRANSACTION_VALUE_OF_GOODS' in the XMLV2 Schema file.</summary>
			eTRANSACTION_VALUE_OF_GOODS = 2,
			///<summary>Corresponds to the value 'TRANSACTION_VALUE_OF_IDENTICAL_GOODS' in the XMLV2 Schema file.</summary>
			eTRANSACTION_VALUE_OF_IDENTICAL_GOODS = 3,
			///<summary>Corresponds to the value 'VALUE_OF_SALES_PRICE' in the XMLV2 Schema file.</summary>
			eVALUE_OF_SALES_PRICE = 4,
			///<summary>Corresponds to the value 'REBUILT_VALUE' in the XMLV2 Schema file.</summary>
			eREBUILT_VALUE = 5,
			///<summary>Corresponds to the value 'TRANSACTION_VALUE_OF_LAST_RESORT' in the XMLV2 Schema file.</summary>
			eTRANSACTION_VALUE_OF_LAST_RESORT = 6,
			///<summary>Corresponds to the value 'LAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL' in the XMLV2 Schema file.</summary>
			eLAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL = 7,
			///<summary>Corresponds to the value 'LAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE' in the XMLV2 Schema file.</summary>
			eLAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE = 8,
			///<summary>Corresponds to the value 'LAST_RESORT_UNIT_PRICE_VALUE_SALE' in the XMLV2 Schema file.</summary>
			eLAST_RESORT_UNIT_PRICE_VALUE_SALE = 9,
			///<summary>Corresponds to the value 'REBUILT_VALUE_LAST_RESORT' in the XMLV2 Schema file.</summary>
			eREBUILT_VALUE_LAST_RESORT = 10,
			///<summary>Represents an illegal or undefined value of the index</summary>
			Invalid = -1
		}
	}
}

namespace XmlV2Class.Pre_Packing_List_Item
{
	///<summary>Represents a value of the XML Schema built-in type 'XmlV2Class_Pre_Packing_List_Item_DatatypesAndMessageInfrastructure_1p0.MinimumType'</summary>
	public class MinimumType : TypeBase
	{
		/// <summary>Provides access to meta localdata of the simple type in the XML document's Schema (XSD file)</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_MinimumType]); }
		}
		
		public MinimumType(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			///<summary>Corresponds to the value 'UM' in the XMLV2 Schema file.</summary>
			eUM = 0,
			///<summary>Corresponds to the value 'COST' in the XMLV2 Schema file.</summary>
			eCOST = 1,
			///<summary>Represents an illegal or undefined value of the index</summary>
			Invalid = -1
		}
	}
}

namespace XmlV2Class.Pre_Packing_List_Item
{
	///<summary>Represents a value of the XML Schema built-in type 'XmlV2Class_Pre_Packing_List_Item_NotificationAndAcknowledgementInfrastructure_1p0.NotificationType'</summary>
	public class NotificationType : TypeBase
	{
		/// <summary>Provides access to meta localdata of the simple type in the XML document's Schema (XSD file)</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_NotificationType]); }
		}
		
		public NotificationType(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			///<summary>Corresponds to the value 'Exception' in the XMLV2 Schema file.</summary>
			eException = 0,
			///<summary>Corresponds to the value 'Transaction' in the XMLV2 Schema file.</summary>
			eTransaction = 1,
			///<summary>Corresponds to the value 'Invitation' in the XMLV2 Schema file.</summary>
			eInvitation = 2,
			///<summary>Corresponds to the value 'Message' in the XMLV2 Schema file.</summary>
			eMessage = 3,
			///<summary>Represents an illegal or undefined value of the index</summary>
			Invalid = -1
		}
	}
}

namespace XmlV2Class.Pre_Packing_List_Item
{
	///<summary>Represents a value of the XML Schema built-in type 'XmlV2Class_Pre_Packing_List_Item_DatatypesAndMessageInfrastructure_1p0.OperationType'</summary>
	public class OperationType : TypeBase
	{
		/// <summary>Provides access to meta localdata of the simple type in the XML document's Schema (XSD file)</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_OperationType]); }
		}
		
		public OperationType(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			///<summary>Corresponds to the value 'I' in the XMLV2 Schema file.</summary>
			eI = 0,
			///<summary>Corresponds to the value 'E' in the XMLV2 Schema file.</summary>
			eE = 1,
			///<summary>Represents an illegal or undefined value of the index</summary>
			Invalid = -1
		}
	}
}

namespace XmlV2Class.Pre_Packing_List_Item
{
	///<summary>Represents a value of the XML Schema built-in type 'XmlV2Class_Pre_Packing_List_Item_DatatypesAndMessageInfrastructure_1p0.OrderClassification'</summary>
	public class OrderClassification : TypeBase
	{
		/// <summary>Provides access to meta localdata of the simple type in the XML document's Schema (XSD file)</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_OrderClassification]); }
		}
		
		public OrderClassification(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			///<summary>Corresponds to the value 'M' in the XMLV2 Schema file.</summary>
			eM = 0,
			///<summary>Corresponds to the value 'S' in the XMLV2 Schema file.</summary>
			eS = 1,
			///<summary>Represents an illegal or undefined value of the index</summary>
			Invalid = -1
		}
	}
}

namespace XmlV2Class.Pre_Packing_List_Item
{
	///<summary>Represents a value of the XML Schema built-in type 'XmlV2Class_Pre_Packing_List_Item_DatatypesAndMessageInfrastructure_1p0.OrderType'</summary>
	public class OrderType : TypeBase
	{
		/// <summary>Provides access to meta localdata of the simple type in the XML document's Schema (XSD file)</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_OrderType]); }
		}
		
		public OrderType(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			///<summary>Corresponds to the value 'Open' in the XMLV2 Schema file.</summary>
			eOpen = 0,
			///<summary>Corresponds to the value 'Closed' in the XMLV2 Schema file.</summary>
			eClosed = 1,
			///<summary>Represents an illegal or undefined value of the index</summary>
			Invalid = -1
		}
	}
}

namespace XmlV2Class.Pre_Packing_List_Item
{
	///<summary>Represents a value of the XML Schema built-in type 'XmlV2Class_Pre_Packing_List_Item_DatatypesAndMessageInfrastructure_1p0.OwnType'</summary>
	public class OwnType : TypeBase
	{
		/// <summary>Provides access to meta localdata of the simple type in the XML document's Schema (XSD file)</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_OwnType]); }
		}
		
		public OwnType(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			///<summary>Corresponds to the value 'Own' in the XMLV2 Schema file.</summary>
			eOwn = 0,
			///<summary>Corresponds to the value 'Third Parties' in the XMLV2 Schema file.</summary>
			eThird_Parties = 1,
			///<summary>Represents an illegal or undefined value of the index</summary>
			Invalid = -1
		}
	}
}
