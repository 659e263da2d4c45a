/*
 * Wraps XML DOM nodes in typed classes for a set of schema types, reading and writing the live
 * document rather than copying values out of it. Each simple type exposes its schema metadata
 * through StaticInfo, looked up in the shared Yard_Reception_Item_TypeInfo binder tables, and an
 * EnumValues enum. MeasureUnit is the one complex type. Its constructor builds three attribute
 * accessors, each holding the owning wrapper plus a MemberInfo from the binder. Every Value,
 * Exists or Remove call then goes to owner.Node at the moment it runs.
 */
using System;
using Altova.Xml;
using Altova;
using Altova.Xml.XPath;
using Altova.Types;
using System.Collections;
using System.Collections.Generic;

namespace XmlV2Class
{
	namespace Yard_Reception_Item
	{
		#region MeasureType
		
		/// <summary>
		/// Wrapper for a simple type whose allowed values appear as EnumValues. It has no members
		/// of its own, so its constructor only passes the node to TypeBase.
		/// </summary>
		public class MeasureType : TypeBase
		{
			#region Static functions
			
			/// <summary>
			/// Hides the TypeBase member of the same name. Each get builds a new SimpleType from
			/// the binder's type table, so callers should not expect to get the same instance
			/// twice.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { 
					
					// Create simple type info object with DOM tree node
					return  new Altova.Xml.Meta.SimpleType( Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Types[ Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_ti_altova_MeasureType ] );
				}
			}
			
			#endregion //Static functions
			
			#region TypeBase constructors
			
			/// <summary>
			/// The node is stored by TypeBase before instantiateMembers runs, which is the order
			/// any member accessors rely on.
			/// </summary>
			public MeasureType(System.Xml.XmlNode node) : base(node)
			{
				instantiateMembers();
			}
			
			#endregion //TypeBase constructors
			
			#region Member instantiation
			
			private void instantiateMembers()
			{
			}
			
			#endregion //Member instantiation
			
			#region Enumeration values
			/// <summary>
			/// Members without explicit values number from 0 in declaration order, so eDISTANCE is
			/// 0 and eCHARTER is 9. Invalid is set apart at -1.
			/// </summary>
			public enum EnumValues
			{
				eDISTANCE, //DISTANCE
				eWEIGHT, //WEIGHT
				eVOLUME, //VOLUME
				eOTHERS, //OTHERS
				eLENGTH, //LENGTH
				eTIME, //TIME
				eCAPACITY, //CAPACITY
				eSURFACE, //SURFACE
				eFULL_EQUIPMENT, //FULL-EQUIPMENT
				eCHARTER, //CHARTER
	
				Invalid = -1
			};
			#endregion //Enumeration values
		}; // MeasureType

		#endregion //MeasureType
		
		#region MeasureUnit
		
		/// <summary>
		/// Complex-type wrapper whose attributes are reached through the Name, ISOCode and Type2
		/// fields. These fields are null until instantiateMembers has run from the constructor.
		/// </summary>
		public class MeasureUnit : TypeBase
		{
			#region Static functions
			
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { 
					
					// Create complex type info object with DOM tree node
					return  new Altova.Xml.Meta.ComplexType( Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Types[ Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_ti_altova_MeasureUnit ] );
				}
			}
			
			#endregion //Static functions
			
			#region TypeBase constructors
			
			public MeasureUnit(System.Xml.XmlNode node) : base(node)
			{
				instantiateMembers();
			}
			
			#endregion //TypeBase constructors
			
			#region Member instantiation
			
			/// <summary>
			/// Each accessor gets this wrapper as owner and a binder MemberInfo as info. The info
			/// is what tells XmlTreeOperations which attribute to find, convert or set.
			/// </summary>
			private void instantiateMembers()
			{
				Name = new MemberAttribute_Name(this, Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Members[ Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name ]);
				ISOCode = new MemberAttribute_ISOCode(this, Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Members[ Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode ]);
				Type2 = new MemberAttribute_Type2(this, Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Members[ Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2 ]);
			}
			#region attribute Name

			/// <summary>
			/// Accessor for one attribute of the owning node. It keeps no value of its own, so
			/// reads always reflect the current XML and writes change the document directly.
			/// </summary>
			public class MemberAttribute_Name
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_Name (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				/// <summary>
				/// The getter finds the attribute on owner.Node and converts it to a string using
				/// the member's type info. The setter writes the string back through SetValue with
				/// the same info.
				/// </summary>
				public string Value 
				{
					get
					{
						return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}
				
				/// <summary>
				/// Tests for presence through the owner's GetAttribute, separately from Value, so
				/// callers can tell whether the attribute is present.
				/// </summary>
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}
				
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				/// <summary>
				/// Builds a new metadata object over the stored MemberInfo on every get.
				/// </summary>
				public Altova.Xml.Meta.Attribute Info
				{
					get {
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
			}
			public MemberAttribute_Name Name;
			#endregion //attribute Name
			#region attribute ISOCode

			/// <summary>
			/// Same pattern as MemberAttribute_Name, bound to a different binder member. Reads and
			/// writes go to owner.Node.
			/// </summary>
			public class MemberAttribute_ISOCode
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_ISOCode (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				public string Value 
				{
					get
					{
						return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}
				
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}
				
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info
				{
					get {
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
			}
			public MemberAttribute_ISOCode ISOCode;
			#endregion //attribute ISOCode
			#region attribute Type

			/// <summary>
			/// Same accessor pattern as the other two attributes. It adds EnumerationValue, which
			/// maps the attribute's string to MeasureType.EnumValues.
			/// </summary>
			public class MemberAttribute_Type2
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_Type2 (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				public string Value 
				{
					get
					{
						return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}
				
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}
				
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info
				{
					get {
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
				/// <summary>
				/// Links the attribute string to MeasureType's enum through the member's facet
				/// list. The facet index is always the enum's integer value plus 1.
				/// </summary>
				public Yard_Reception_Item.MeasureType.EnumValues EnumerationValue
				{
					get
					{
						// The string read from the node is handed to GetEnumerationIndex with 1
						// and 10, the facet offset and the count of MeasureType values. The
						// returned int is cast straight to the enum, so a result of -1 becomes
						// Invalid.
						return (Yard_Reception_Item.MeasureType.EnumValues) TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info),	info), 1, 10);
					}
					set
					{
						// Only 0 through 9 pass, matching the ten real members. For example,
						// eWEIGHT (1) writes the stringValue of facets[2], while Invalid (-1)
						// throws IndexOutOfRangeException.
						if ((int)value >= 0 && (int)value < 10)
							Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, (string)info.DataType.facets[(int)value + 1].stringValue);
						else
							throw new System.IndexOutOfRangeException();
					}
				}
			}
			public MemberAttribute_Type2 Type2;
			#endregion //attribute Type
			
			#endregion //Member instantiation
			
			#region Serialization functions
			
			/// <summary>
			/// Writes an xsi:type attribute in the XMLSchema-instance namespace onto this node,
			/// naming MeasureUnit as the node's type.
			/// </summary>
			public void SetXsiType()
			{
				XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MeasureUnit",""));
			}
			
			#endregion //Serialization functions
			
			// stores node return type
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				/// <summary>
				/// Each read of Current wraps the inner enumerator's current item in a new
				/// MeasureUnit. The cast requires that item to be an XmlNode, or it throws
				/// InvalidCastException.
				/// </summary>
				public override object Current
				{
					get 
					{
						return new MeasureUnit((System.Xml.XmlNode) InnerCurrent);
					}
				}
			};
		}; // MeasureUnit

		#endregion //MeasureUnit
		
		#region MethodOfValuation
		
		/// <summary>
		/// Simple-type wrapper like MeasureType, with no members. Its eleven allowed values are
		/// listed in EnumValues.
		/// </summary>
		public class MethodOfValuation : TypeBase
		{
			#region Static functions
			
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { 
					
					// Create simple type info object with DOM tree node
					return  new Altova.Xml.Meta.SimpleType( Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Types[ Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_ti_altova_MethodOfValuation ] );
				}
			}
			
			#endregion //Static functions
			
			#region TypeBase constructors
			
			public MethodOfValuation(System.Xml.XmlNode node) : base(node)
			{
				instantiateMembers();
			}
			
			#endregion //TypeBase constructors
			
			#region Member instantiation
			
			private void instantiateMembers()
			{
			}
			
			#endregion //Member instantiation
			
			#region Enumeration values
			/// <summary>
			/// Implicit numbering runs from 0 (eTRANSACTION_VALUE_SIMILAR_GOODS) to 10
			/// (eREBUILT_VALUE_LAST_RESORT). Invalid stays at -1.
			/// </summary>
			public enum EnumValues
			{
				eTRANSACTION_VALUE_SIMILAR_GOODS, //TRANSACTION-VALUE-OF-SIMILAR-GOODS
				eMERCHANTABILITY, //MERCHANTABILITY
				eTRANSACTION_VALUE_OF_GOODS, //TRANSACTION-VALUE-OF-GOODS
				eTRANSACTION_VALUE_OF_IDENTICAL_GOODS, //TRANSACTION-VALUE-OF-IDENTICAL-GOODS
				eVALUE_OF_SALES_PRICE, //VALUE-OF-SALES-PRICE
				eREBUILT_VALUE, //REBUILT-VALUE
				eTRANSACTION_VALUE_OF_LAST_RESORT, //TRANSACTION-VALUE-OF-LAST-RESORT
				eLAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL, //LAST-RESORT-GOODS-TRANSACTION-VALUE-OF-IDENTICAL
				eLAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE, //LAST-RESORT-TRANSACTION-VALUE-OF-GOODS-LIKE
				eLAST_RESORT_UNIT_PRICE_VALUE_SALE, //LAST-RESORT-UNIT-PRICE-VALUE-SALE
				eREBUILT_VALUE_LAST_RESORT, //REBUILT-VALUE-LAST-RESORT
	
				Invalid = -1
			};
			#endregion //Enumeration values
		}; // MethodOfValuation

		#endregion //MethodOfValuation
		
		#region MinimumType
		
		/// <summary>
		/// Simple-type wrapper with two enumerated values, eUM as 0 and eCOST as 1. Its metadata
		/// comes from the binder entry for MinimumType.
		/// </summary>
		public class MinimumType : TypeBase
		{
			#region Static functions
			
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { 
					
					// Create simple type info object with DOM tree node
					return  new Altova.Xml.Meta.SimpleType( Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Types[ Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_ti_altova_MinimumType ] );
				}
			}
			
			#endregion //Static functions
			
			#region TypeBase constructors
			
			public MinimumType(System.Xml.XmlNode node) : base(node)
			{
				instantiateMembers();
			}
			
			#endregion //TypeBase constructors
			
			#region Member instantiation
			
			private void instantiateMembers()
			{
			}
			
			#endregion //Member instantiation
			
			#region Enumeration values
			public enum EnumValues
			{
				eUM, //UM
				eCOST, //COST
	
				Invalid = -1
			};
			#endregion //Enumeration values
		}; // MinimumType

		#endregion //MinimumType
		
		#region NotificationType
		
		/// <summary>
		/// Simple-type wrapper with four enumerated values, numbered 0 to 3 in the order listed.
		/// Invalid is -1.
		/// </summary>
		public class NotificationType : TypeBase
		{
			#region Static functions
			
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { 
					
					// Create simple type info object with DOM tree node
					return  new Altova.Xml.Meta.SimpleType( Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Types[ Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_ti_altova_NotificationType ] );
				}
			}
			
			#endregion //Static functions
			
			#region TypeBase constructors
			
			public NotificationType(System.Xml.XmlNode node) : base(node)
			{
				instantiateMembers();
			}
			
			#endregion //TypeBase constructors
			
			#region Member instantiation
			
			private void instantiateMembers()
			{
			}
			
			#endregion //Member instantiation
			
			#region Enumeration values
			public enum EnumValues
			{
				eException, //Exception
				eTransaction, //Transaction
				eInvitation, //Invitation
				eMessage, //Message
	
				Invalid = -1
			};
			#endregion //Enumeration values
		}; // NotificationType

		#endregion //NotificationType
		
		#region OperationType
		
		/// <summary>
		/// Simple-type wrapper with two enumerated values, eI as 0 and eE as 1. Like the others, it
		/// only forwards the node to TypeBase.
		/// </summary>
		public class OperationType : TypeBase
		{
			#region Static functions
			
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { 
					
					// Create simple type info object with DOM tree node
					return  new Altova.Xml.Meta.SimpleType( Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Types[ Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_ti_altova_OperationType ] );
				}
			}
			
			#endregion //Static functions
			
			#region TypeBase constructors
			
			public OperationType(System.Xml.XmlNode node) : base(node)
			{
				instantiateMembers();
			}
			
			#endregion //TypeBase constructors
			
			#region Member instantiation
			
			private void instantiateMembers()
			{
			}
			
			#endregion //Member instantiation
			
			#region Enumeration values
			public enum EnumValues
			{
				eI, //I
				eE, //E
	
				Invalid = -1
			};
			#endregion //Enumeration values
		}; // OperationType

		#endregion //OperationType
		
		#region OrderClassification
		
		/// <summary>
		/// Simple-type wrapper with two enumerated values, eM as 0 and eS as 1. StaticInfo reads
		/// the binder entry for OrderClassification.
		/// </summary>
		public class OrderClassification : TypeBase
		{
			#region Static functions
			
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { 
					
					// Create simple type info object with DOM tree node
					return  new Altova.Xml.Meta.SimpleType( Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Types[ Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_ti_altova_OrderClassification ] );
				}
			}
			
			#endregion //Static functions
			
			#region TypeBase constructors
			
			public OrderClassification(System.Xml.XmlNode node) : base(node)
			{
				instantiateMembers();
			}
			
			#endregion //TypeBase constructors
			
			#region Member instantiation
			
			private void instantiateMembers()
			{
			}
			
			#endregion //Member instantiation
			
			#region Enumeration values
			public enum EnumValues
			{
				eM, //M
				eS, //S
	
				Invalid = -1
			};
			#endregion //Enumeration values
		}; // OrderClassification

		#endregion //OrderClassification
		
		#region OrderType
		
		/// <summary>
		/// Simple-type wrapper with two enumerated values, eOpen as 0 and eClosed as 1.
		/// </summary>
		public class OrderType : TypeBase
		{
			#region Static functions
			
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { 
					
					// Create simple type info object with DOM tree node
					return  new Altova.Xml.Meta.SimpleType( Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Types[ Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_ti_altova_OrderType ] );
				}
			}
			
			#endregion //Static functions
			
			#region TypeBase constructors
			
			public OrderType(System.Xml.XmlNode node) : base(node)
			{
				instantiateMembers();
			}
			
			#endregion //TypeBase constructors
			
			#region Member instantiation
			
			private void instantiateMembers()
			{
			}
			
			#endregion //Member instantiation
			
			#region Enumeration values
			public enum EnumValues
			{
				eOpen, //Open
				eClosed, //Closed
	
				Invalid = -1
			};
			#endregion //Enumeration values
		}; // OrderType

		#endregion //OrderType
		
		#region OwnType
		
		/// <summary>
		/// Simple-type wrapper with two enumerated values, eOwn as 0 and eThird_Parties as 1.
		/// </summary>
		public class OwnType : TypeBase
		{
			#region Static functions
			
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { 
					
					// Create simple type info object with DOM tree node
					return  new Altova.Xml.Meta.SimpleType( Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Types[ Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_ti_altova_OwnType ] );
				}
			}
			
			#endregion //Static functions
			
			#region TypeBase constructors
			
			public OwnType(System.Xml.XmlNode node) : base(node)
			{
				instantiateMembers();
			}
			
			#endregion //TypeBase constructors
			
			#region Member instantiation
			
			private void instantiateMembers()
			{
			}
			
			#endregion //Member instantiation
			
			#region Enumeration values
			/// <summary>
			/// Enum member names cannot contain a hyphen, so the Third-Parties value shown in the
			/// trailing comment appears here as eThird_Parties.
			/// </summary>
			public enum EnumValues
			{
				eOwn, //Own
				eThird_Parties, //Third-Parties
	
				Invalid = -1
			};
			#endregion //Enumeration values
		}; // OwnType

		#endregion //OwnType
	}; // Yard_Reception_Item namespace
}; // XmlV2Class namespace
