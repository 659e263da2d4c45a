using System;
using System.Collections.Generic;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.MaterialStructureActual
{
	public class MeasureUnit : TypeBase
	{
		public MeasureUnit.MemberAttribute_Name Name;
		public MeasureUnit.MemberAttribute_ISOCode ISOCode;
		public MeasureUnit.MemberAttribute_Type2 Type2;
		public MeasureUnit.MemberAttribute_CustomCode CustomCode;

		#region Static factory Methods
		/// <summary>
		/// Returns the Meta info object for the current type
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return (new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_MeasureUnit]));
			}
		}
		#endregion
		/// <summary>
		/// XmlSpy-compatible constructor.
		/// </summary>
		public MeasureUnit( XmlNode init ) : base( init )
		{
			instantiateMembers () ;
		}
		private void instantiateMembers ()
		{
			Name = new MeasureUnit.MemberAttribute_Name (this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			ISOCode = new MeasureUnit.MemberAttribute_ISOCode (this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			Type2 = new MeasureUnit.MemberAttribute_Type2 (this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
			CustomCode = new MeasureUnit.MemberAttribute_CustomCode (this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_MeasureUnit_altova_CustomCode]);
		}
		/// <summary>
		/// Sets the xsi:type attribute to the type of this C# class.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MeasureUnit", ""));
		}

		#region Enumerator class
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new MeasureUnit(((System.Xml.XmlNode)(this.InnerCurrent))); }
			}
		}
		#endregion

		#region Helper Classes
		#region Name Attribute Class
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}				
				set
				{
					XmlTreeOperations.SetValue (owner.Node, info, value);
				}
			}
			public bool Exists ()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove ()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute (info);
				}
			}
		}
		#endregion
		#region ISOCode Attribute Class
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
					return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}				
				set
				{
					XmlTreeOperations.SetValue (owner.Node, info, value);
				}
			}
			public bool Exists ()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove ()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute (info);
				}
			}
		}
		#endregion
		#region Type2 Attribute Class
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
					return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}				
				set
				{
					XmlTreeOperations.SetValue (owner.Node, info, value);
				}
			}
			public bool Exists ()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove ()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute (info);
				}
			}
			public global::XmlV2Class.MaterialStructureActual.MeasureType.EnumValues EnumerationValue
			{
				get
				{
					return (global::XmlV2Class.MaterialStructureActual.MeasureType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 10);
				}
				set
				{
					if (((int)value >= 0) && ((int)value <10))
						XmlTreeOperations.SetValue (owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else throw new System.IndexOutOfRangeException() ;
				}
			}
		}
		#endregion
		#region CustomCode Attribute Class
		public class MemberAttribute_CustomCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CustomCode (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public int Value
			{
				get
				{
					return XmlTreeOperations.CastToInt (XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}				
				set
				{
					XmlTreeOperations.SetValue (owner.Node, info, value);
				}
			}
			public bool Exists ()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove ()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute (info);
				}
			}
		}
		#endregion
		#endregion //Helper Classes
	}

	#region Simple Type MethodOfValuation ...
	public class MethodOfValuation : TypeBase
	{
		#region Static factory Methods
		/// <summary>
		/// Returns the Meta info object for the current type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return (new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_MethodOfValuation]));
			}
		}
		#endregion
		/// <summary>
		/// XmlSpy-compatible constructor.
		/// </summary>
		public MethodOfValuation( XmlNode init ) : base( init )
		{
			instantiateMembers () ;
		}
		private void instantiateMembers ()
		{
		}

		#region Value validation
		/// <summary>
		/// Value constraint enumeration
		/// </summary>
		public enum EnumValues
		{
			/// <summary>
			/// Value eTVS is given by xml content 'TVS'.
			/// </summary>
			eTVS,
			/// <summary>
			/// Value eCV is given by xml content 'CV'.
			/// </summary>
			eCV,
			/// <summary>
			/// Value eTV is given by xml content 'TV'.
			/// </summary>
			eTV,
			/// <summary>
			/// Value eTVI is given by xml content 'TVI'.
			/// </summary>
			eTVI,
			/// <summary>
			/// Value eUPVS is given by xml content 'UPVS'.
			/// </summary>
			eUPVS,
			/// <summary>
			/// Value eRV is given by xml content 'RV'.
			/// </summary>
			eRV,
			/// <summary>
			/// Value eLR is given by xml content 'LR'.
			/// </summary>
			eLR,
			/// <summary>
			/// No valid xml content has been assigned or the value is not a valid MethodOfValuation value.
			/// </summary>
			Invalid = -1
		}
		#endregion //Value validation
	}
	#endregion

	#region Simple Type MinimumType ...
	public class MinimumType : TypeBase
	{
		#region Static factory Methods
		/// <summary>
		/// Returns the Meta info object for the current type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return (new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_MinimumType]));
			}
		}
		#endregion
		/// <summary>
		/// XmlSpy-compatible constructor.
		/// </summary>
		public MinimumType( XmlNode init ) : base( init )
		{
			instantiateMembers () ;
		}
		private void instantiateMembers ()
		{
		}

		#region Value validation
		/// <summary>
		/// Value constraint enumeration
		/// </summary>
		public enum EnumValues
		{
			/// <summary>
			/// Value eUM is given by xml content 'UM'.
			/// </summary>
			eUM,
			/// <summary>
			/// Value eCOST is given by xml content 'COST'.
			/// </summary>
			eCOST,
			/// <summary>
			/// No valid xml content has been assigned or the value is not a valid MinimumType value.
			/// </summary>
			Invalid = -1
		}
		#endregion //Value validation
	}
	#endregion

	#region Simple Type NotificationType ...
	public class NotificationType : TypeBase
	{
		#region Static factory Methods
		/// <summary>
		/// Returns the Meta info object for the current type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return (new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_NotificationType]));
			}
		}
		#endregion
		/// <summary>
		/// XmlSpy-compatible constructor.
		/// </summary>
		public NotificationType( XmlNode init ) : base( init )
		{
			instantiateMembers () ;
		}
		private void instantiateMembers ()
		{
		}

		#region Value validation
		/// <summary>
		/// Value constraint enumeration
		/// </summary>
		public enum EnumValues
		{
			/// <summary>
			/// Value eEXCEPTION is given by xml content 'EXCEPTION'.
			/// </summary>
			eEXCEPTION,
			/// <summary>
			/// Value eTRANSACTION is given by xml content 'TRANSACTION'.
			/// </summary>
			eTRANSACTION,
			/// <summary>
			/// Value eINVITATION is given by xml content 'INVITATION'.
			/// </summary>
			eINVITATION,
			/// <summary>
			/// Value eMESSAGE is given by xml content 'MESSAGE'.
			/// </summary>
			eMESSAGE,
			/// <summary>
			/// No valid xml content has been assigned or the value is not a valid NotificationType value.
			/// </summary>
			Invalid = -1
		}
		#endregion //Value validation
	}
	#endregion

	#region Simple Type OperationType ...
	public class OperationType : TypeBase
	{
		#region Static factory Methods
		/// <summary>
		/// Returns the Meta info object for the current type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return (new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_OperationType]));
			}
		}
		#endregion
		/// <summary>
		/// XmlSpy-compatible constructor.
		/// </summary>
		public OperationType( XmlNode init ) : base( init )
		{
			instantiateMembers () ;
		}
		private void instantiateMembers ()
		{
		}

		#region Value validation
		/// <summary>
		/// Value constraint enumeration
		/// </summary>
		public enum EnumValues
		{
			/// <summary>
			/// Value eI is given by xml content 'I'.
			/// </summary>
			eI,
			/// <summary>
			/// Value eE is given by xml content 'E'.
			/// </summary>
			eE,
			/// <summary>
			/// Value eVN is given by xml content 'VN'.
			/// </summary>
			eVN,
			/// <summary>
			/// Value eCN is given by xml content 'CN'.
			/// </summary>
			eCN,
			/// <summary>
			/// Value eCU is given by xml content 'CU'.
			/// </summary>
			eCU,
			/// <summary>
			/// No valid xml content has been assigned or the value is not a valid OperationType value.
			/// </summary>
			Invalid = -1
		}
		#endregion //Value validation
	}
	#endregion

	#region Simple Type OrderClassification ...
	public class OrderClassification : TypeBase
	{
		#region Static factory Methods
		/// <summary>
		/// Returns the Meta info object for the current type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return (new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_OrderClassification]));
			}
		}
		#endregion
		/// <summary>
		/// XmlSpy-compatible constructor.
		/// </summary>
		public OrderClassification( XmlNode init ) : base( init )
		{
			instantiateMembers () ;
		}
		private void instantiateMembers ()
		{
		}

		#region Value validation
		/// <summary>
		/// Value constraint enumeration
		/// </summary>
		public enum EnumValues
		{
			/// <summary>
			/// Value eM is given by xml content 'M'.
			/// </summary>
			eM,
			/// <summary>
			/// Value eS is given by xml content 'S'.
			/// </summary>
			eS,
			/// <summary>
			/// No valid xml content has been assigned or the value is not a valid OrderClassification value.
			/// </summary>
			Invalid = -1
		}
		#endregion //Value validation
	}
	#endregion

	#region Simple Type OrderType ...
	public class OrderType : TypeBase
	{
		#region Static factory Methods
		/// <summary>
		/// Returns the Meta info object for the current type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return (new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_OrderType]));
			}
		}
		#endregion
		/// <summary>
		/// XmlSpy-compatible constructor.
		/// </summary>
		public OrderType( XmlNode init ) : base( init )
		{
			instantiateMembers () ;
		}
		private void instantiateMembers ()
		{
		}

		#region Value validation
		/// <summary>
		/// Value constraint enumeration
		/// </summary>
		public enum EnumValues
		{
			/// <summary>
			/// Value eOPEN is given by xml content 'OPEN'.
			/// </summary>
			eOPEN,
			/// <summary>
			/// Value eCLOSED is given by xml content 'CLOSED'.
			/// </summary>
			eCLOSED,
			/// <summary>
			/// No valid xml content has been assigned or the value is not a valid OrderType value.
			/// </summary>
			Invalid = -1
		}
		#endregion //Value validation
	}
	#endregion

	#region Simple Type OtherInstances ...
	public class OtherInstances : TypeBase
	{
		#region Static factory Methods
		/// <summary>
		/// Returns the Meta info object for the current type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return (new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_OtherInstances]));
			}
		}
		#endregion
		/// <summary>
		/// XmlSpy-compatible constructor.
		/// </summary>
		public OtherInstances( XmlNode init ) : base( init )
		{
			instantiateMembers () ;
		}
		private void instantiateMembers ()
		{
		}

		#region Value validation
		/// <summary>
		/// Value constraint enumeration
		/// </summary>
		public enum EnumValues
		{
			/// <summary>
			/// Value eACU is given by xml content 'ACU'.
			/// </summary>
			eACU,
			/// <summary>
			/// Value eDMI is given by xml content 'DMI'.
			/// </summary>
			eDMI,
			/// <summary>
			/// Value eFGM is given by xml content 'FGM'.
			/// </summary>
			eFGM,
			/// <summary>
			/// Value eIM is given by xml content 'IM'.
			/// </summary>
			eIM,
			/// <summary>
			/// Value eN_A is given by xml content 'N/A'.
			/// </summary>
			eN_A,
			/// <summary>
			/// No valid xml content has been assigned or the value is not a valid OtherInstances value.
			/// </summary>
			Invalid = -1
		}
		#endregion //Value validation
	}
	#endregion

	#region Simple Type OwnType ...
	public class OwnType : TypeBase
	{
		#region Static factory Methods
		/// <summary>
		/// Returns the Meta info object for the current type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return (new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_OwnType]));
			}
		}
		#endregion
		/// <summary>
		/// XmlSpy-compatible constructor.
		/// </summary>
		public OwnType( XmlNode init ) : base( init )
		{
			instantiateMembers () ;
		}
		private void instantiateMembers ()
		{
		}

		#region Value validation
		/// <summary>
		/// Value constraint enumeration
		/// </summary>
		public enum EnumValues
		{
			/// <summary>
			/// Value eOWN is given by xml content 'OWN'.
			/// </summary>
			eOWN,
			/// <summary>
			/// Value eTHIRD_PARTIES is given by xml content 'THIRD_PARTIES'.
			/// </summary>
			eTHIRD_PARTIES,
			/// <summary>
			/// No valid xml content has been assigned or the value is not a valid OwnType value.
			/// </summary>
			Invalid = -1
		}
		#endregion //Value validation
	}
	#endregion
}
