using System;
using System.Collections;
using System.Collections.Generic;
using Altova.Types;
using System.Xml.Schema;
using Altova.Xml;

	
namespace XmlV2Class
{
	namespace Part
	{

            #region MeasureType simpleType
            ///<summary>Lists types of measurements, covering a huge set of possible measures, both physical and economic.</summary>
            public  class MeasureType : Altova.Xml.TypeBase
				
            {
				public static Altova.Xml.Meta.SimpleType StaticInfo
				{ get { return new Altova.Xml.Meta.SimpleType(Part_TypeInfo.binder.Types[Part_TypeInfo._altova_ti_altova_MeasureType]); } }

                #region Constructors
				public MeasureType(System.Xml.XmlNode init) : base(init) 
				{ instantiateMembers(); }
                #endregion //Constructors

				// Member methods
				private void instantiateMembers()
				{
				
				}
				public enum EnumValues 
				{
					eDISTANCE = 0,
					eWEIGHT = 1,
					eVOLUME = 2,
					eOTHERS = 3,
					eLENGTH = 4,
					eTIME = 5,
					eCAPACITY = 6,
					eSURFACE = 7,
					eFULL_EQUIPMENT = 8,
					eCHARTER = 9,
					Invalid = -1 
				}                
			}
			#endregion // MeasureType simpleType

			#region MeasureUnit complexType
			///<summary>Complex type that defines a measurement unit. If a standard base is used, the measurement code follows the Unece recommendation.</summary>
            public class MeasureUnit : Altova.Xml.TypeBase
				
            {
				public static Altova.Xml.Meta.ComplexType StaticInfo
				{ get { return new Altova.Xml.Meta.ComplexType(Part_TypeInfo.binder.Types[Part_TypeInfo._altova_ti_altova_MeasureUnit]); } }

                #region Constructors
				public MeasureUnit(System.Xml.XmlNode init) : base(init) 
				{ instantiateMembers(); }
                #endregion //Constructors

				// Attribute accessor methods
				public MemberAttribute_Name Name;
				public class MemberAttribute_Name
				{
					private Altova.Xml.TypeBase owner;
					private Altova.TypeInfo.MemberInfo info;
					
					public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
					{ 
						this.owner = owner; 
						this.info = info;
					}
				
				
					///<summary>Fill the attribute with the value of the parameter</summary>					
					/// <param name="value">Value to set. The value is assumed to be correct and representable</param>
					public System.String Value
					{
						get
						{ return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
						set
						{ {Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); } }
					}
					///<summary>Checks whether the attribute is present in the element</summary>
					public bool Exists() { return (owner.GetAttribute(info) != null); }
					///<summary>If the attribute is optional or default this function drops the attribute completely from the element</summary>
					public void Remove() { owner.RemoveAttribute(info); }
					public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
				} // class MemberAttribute_Name
				public MemberAttribute_ISOCode ISOCode;
				public class MemberAttribute_ISOCode
				{
					private Altova.Xml.TypeBase owner;
					private Altova.TypeInfo.MemberInfo info;
					
					public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
					{ 
						this.owner = owner; 
						this.info = info;
					}
				
				
					///<summary>Fill the attribute with the value of the parameter</summary>					
					/// <param name="value">Value to set. The value is assumed to be correct and representable</param>
					public System.String Value
					{
						get
						{ return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
						set
						{ {Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); } }
					}
					///<summary>Checks whether the attribute is present in the element</summary>
					public bool Exists() { return (owner.GetAttribute(info) != null); }
					///<summary>If the attribute is optional or default this function drops the attribute completely from the element</summary>
					public void Remove() { owner.RemoveAttribute(info); }
					public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
				} // class MemberAttribute_ISOCode
				public MemberAttribute_Type2 Type2;
				public class MemberAttribute_Type2
				{
					private Altova.Xml.TypeBase owner;
					private Altova.TypeInfo.MemberInfo info;
					
					public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
					{ 
						this.owner = owner; 
						this.info = info;
					}
				
				
					///<summary>Fill the attribute with the value of the parameter</summary>					
					/// <param name="value">Value to set. The value is assumed to be correct and representable</param>
					public System.String Value
					{
						get
						{ return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
						set
						{ {Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); } }
					}
					///<summary>Checks whether the attribute is present in the element</summary>
					public bool Exists() { return (owner.GetAttribute(info) != null); }
					///<summary>If the attribute is optional or default this function drops the attribute completely from the element</summary>
					public void Remove() { owner.RemoveAttribute(info); }
					public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
					public MeasureType.EnumValues EnumerationValue
					{ 
						get
						{ return (MeasureType.EnumValues)TypeBase.GetEnumerationIndex(
							info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 10) ; }
						set
						{ if ((int)value >= 0 && (int)value < 10) 
							Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue) ; 
						  else 
							throw new System.IndexOutOfRangeException();          
						}
					}
				} // class MemberAttribute_Type2
				public MemberAttribute_CustomCode CustomCode;
				public class MemberAttribute_CustomCode
				{
					private Altova.Xml.TypeBase owner;
					private Altova.TypeInfo.MemberInfo info;
					
					public MemberAttribute_CustomCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
					{ 
						this.owner = owner; 
						this.info = info;
					}
				
				
					///<summary>Fill the attribute with the value of the parameter</summary>					
					/// <param name="value">Value to set. The value is assumed to be correct and representable</param>
					public System.Int32 Value
					{
						get
						{ return Altova.Xml.XmlTreeOperations.CastToInt(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
						set
						{ {Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); } }
					}
					///<summary>Checks whether the attribute is present in the element</summary>
					public bool Exists() { return (owner.GetAttribute(info) != null); }
					///<summary>If the attribute is optional or default this function drops the attribute completely from the element</summary>
					public void Remove() { owner.RemoveAttribute(info); }
					public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
				} // class MemberAttribute_CustomCode

				private void instantiateMembers()
				{
					Name = new MemberAttribute_Name(this, Part_TypeInfo.binder.Members[Part_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
					ISOCode = new MemberAttribute_ISOCode(this, Part_TypeInfo.binder.Members[Part_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
					Type2 = new MemberAttribute_Type2(this, Part_TypeInfo.binder.Members[Part_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
					CustomCode = new MemberAttribute_CustomCode(this, Part_TypeInfo.binder.Members[Part_TypeInfo._altova_mi_altova_MeasureUnit_altova_CustomCode]);
				
				}
				public void SetXsiType() { Altova.Xml.XmlTreeOperations.SetAttribute(this.Node,
				"xsi:type",
				"http://www.w3.org/2001/XMLSchema-instance",
				new System.Xml.XmlQualifiedName("MeasureUnit", "")); }
				internal class Enumerator : Altova.Xml.EnumeratorBase
				{
					public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
					
					public override object Current { get { return new MeasureUnit((System.Xml.XmlNode)InnerCurrent); } }
				} 

			} // class MeasureUnit

			#endregion // MeasureUnit complexType

			#region MethodOfValuation simpleType
			///<summary>Method used to valute a cost.</summary>
			public class MethodOfValuation : Altova.Xml.TypeBase
				
            {
				public static Altova.Xml.Meta.SimpleType StaticInfo
				{ get { return new Altova.Xml.Meta.SimpleType(Part_TypeInfo.binder.Types[Part_TypeInfo._altova_ti_altova_MethodOfValuation]); } }

                #region Constructors
				public MethodOfValuation(System.Xml.XmlNode init) : base(init) 
				{ instantiateMembers(); }
                #endregion //Constructors

				// Member methods
				private void instantiateMembers()
				{
				
				}
				public enum EnumValues 
				{
					eTVS = 0,
					eCV = 1,
					eTV = 2,
					eTVI = 3,
					eUPVS = 4,
					eRV = 5,
					eLR = 6,
					Invalid = -1 
				}                
			}
			#endregion // MethodOfValuation simpleType

			#region MinimumType simpleType
			///<summary>List the possible types of minimum.</summary>
			public class MinimumType : Altova.Xml.TypeBase
				
            {
				public static Altova.Xml.Meta.SimpleType StaticInfo
				{ get { return new Altova.Xml.Meta.SimpleType(Part_TypeInfo.binder.Types[Part_TypeInfo._altova_ti_altova_MinimumType]); } }

                #region Constructors
				public MinimumType(System.Xml.XmlNode init) : base(init) 
				{ instantiateMembers(); }
                #endregion //Constructors

				// Member methods
				private void instantiateMembers()
				{
				
				}
				public enum EnumValues 
				{
					eUM = 0,
					eCOST = 1,
					Invalid = -1 
				}                
			}
			#endregion // MinimumType simpleType

			#region NotificationType simpleType
			///<summary>List the possible types of notifications that can be sent to the different parties during the transport order process.</summary>
			public class NotificationType : Altova.Xml.TypeBase
				
            {
				public static Altova.Xml.Meta.SimpleType StaticInfo
				{ get { return new Altova.Xml.Meta.SimpleType(Part_TypeInfo.binder.Types[Part_TypeInfo._altova_ti_altova_NotificationType]); } }

                #region Constructors
				public NotificationType(System.Xml.XmlNode init) : base(init) 
				{ instantiateMembers(); }
                #endregion //Constructors

				// Member methods
				private void instantiateMembers()
				{
				
				}
				public enum EnumValues 
				{
					eEXCEPTION = 0,
					eTRANSACTION = 1,
					eINVITATION = 2,
					eMESSAGE = 3,
					Invalid = -1 
				}                
			}
			#endregion // NotificationType simpleType

			#region OperationType simpleType
			///<summary>Type of operations performed by the company, within a transport order, with coding following AN008 EDIFACT standard.</summary>
			public class OperationType : Altova.Xml.TypeBase
				
            {
				public static Altova.Xml.Meta.SimpleType StaticInfo
				{ get { return new Altova.Xml.Meta.SimpleType(Part_TypeInfo.binder.Types[Part_TypeInfo._altova_ti_altova_OperationType]); } }

                #region Constructors
				public OperationType(System.Xml.XmlNode init) : base(init) 
				{ instantiateMembers(); }
                #endregion //Constructors

				// Member methods
				private void instantiateMembers()
				{
				
				}
				public enum EnumValues 
				{
					eI = 0,
					eE = 1,
					eVN = 2,
					eCN = 3,
					eCU = 4,
					Invalid = -1 
				}                
			}
			#endregion // OperationType simpleType

			#region OrderClassification simpleType
			///<summary>Order classification tag.</summary>
			public class OrderClassification : Altova.Xml.TypeBase
				
            {
				public static Altova.Xml.Meta.SimpleType StaticInfo
				{ get { return new Altova.Xml.Meta.SimpleType(Part_TypeInfo.binder.Types[Part_TypeInfo._altova_ti_altova_OrderClassification]); } }

                #region Constructors
				public OrderClassification(System.Xml.XmlNode init) : base(init) 
				{ instantiateMembers(); }
                #endregion //Constructors

				// Member methods
				private void instantiateMembers()
				{
				
				}
				public enum EnumValues 
				{
					eM = 0,
					eS = 1,
					Invalid = -1 
				}                
			}
			#endregion // OrderClassification simpleType

			#region OrderType simpleType
			///<summary>Order type.</summary>
			public class OrderType : Altova.Xml.TypeBase
				
            {
				public static Altova.Xml.Meta.SimpleType StaticInfo
				{ get { return new Altova.Xml.Meta.SimpleType(Part_TypeInfo.binder.Types[Part_TypeInfo._altova_ti_altova_OrderType]); } }

                #region Constructors
				public OrderType(System.Xml.XmlNode init) : base(init) 
				{ instantiateMembers(); }
                #endregion //Constructors

				// Member methods
				private void instantiateMembers()
				{
				
				}
				public enum EnumValues 
				{
					eOPEN = 0,
					eCLOSED = 1,
					Invalid = -1 
				}                
			}
			#endregion // OrderType simpleType

			#region OtherInstances simpleType
			///<summary>Type of other instances used in a transport order. ACU = Appropiaded Customer, DMI = Door Move In, FGM = Full Goods Movement, IM = Intrashop Moves, N/A = Nopt Applicable.</summary>
			public class OtherInstances : Altova.Xml.TypeBase
				
            {
				public static Altova.Xml.Meta.SimpleType StaticInfo
				{ get { return new Altova.Xml.Meta.SimpleType(Part_TypeInfo.binder.Types[Part_TypeInfo._altova_ti_altova_OtherInstances]); } }

                #region Constructors
				public OtherInstances(System.Xml.XmlNode init) : base(init) 
				{ instantiateMembers(); }
                #endregion //Constructors

				// Member methods
				private void instantiateMembers()
				{
				
				}
				public enum EnumValues 
				{
					eACU = 0,
					eDMI = 1,
					eFGM = 2,
					eIM = 3,
					eN_A = 4,
					Invalid = -1 
				}                
			}
			#endregion // OtherInstances simpleType

			#region OwnType simpleType
			///<summary>Using own transport or using transport from a third parties.</summary>
			public class OwnType : Altova.Xml.TypeBase
				
            {
				public static Altova.Xml.Meta.SimpleType StaticInfo
				{ get { return new Altova.Xml.Meta.SimpleType(Part_TypeInfo.binder.Types[Part_TypeInfo._altova_ti_altova_OwnType]); } }

                #region Constructors
				public OwnType(System.Xml.XmlNode init) : base(init) 
				{ instantiateMembers(); }
                #endregion //Constructors

				// Member methods
				private void instantiateMembers()
				{
				
				}
				public enum EnumValues 
				{
					eOWN = 0,
					eTHIRD_PARTIES = 1,
					Invalid = -1 
				}                
			}
			#endregion // OwnType simpleType

			#region PackageUseType simpleType
			///<summary>Type of package used during transport, can be reusable, one way (disposable).</summary>
			public class PackageUseType : Altova.Xml.TypeBase
				
            {
				public static Altova.Xml.Meta.SimpleType StaticInfo
				{ get { return new Altova.Xml.Meta.SimpleType(Part_TypeInfo.binder.Types[Part_TypeInfo._altova_ti_altova_PackageUseType]); } }

                #region Constructors
				public PackageUseType(System.Xml.XmlNode init) : base(init) 
				{ instantiateMembers(); }
                #endregion //Constructors

				// Member methods
				private void instantiateMembers()
				{
				
				}
				public enum EnumValues 
				{
					eREUSABLE = 0,
					eDISPOSABLE = 1,
					Invalid = -1 
				}                
			}
			#endregion // PackageUseType simpleType

	} // Part
} // XmlV2Class
