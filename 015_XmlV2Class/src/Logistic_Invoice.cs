/*
 * Wraps nodes of a parsed XML invoice document in typed objects whose metadata comes from the
 * shared Logistic_Invoice_TypeInfo.binder tables. Each class hands its XmlNode to
 * Altova.Xml.TypeBase and then runs instantiateMembers. The simple enumerated types have nothing
 * to set up there, while MeasureUnit creates one accessor object per attribute. The accessors keep
 * the owning wrapper and a MemberInfo, and they read or write the owner's node on every call
 * rather than caching values. Enum members are positional: their integer values index schema
 * facets, so their declared order carries meaning.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Types;
namespace XmlV2Class.Logistic_Invoice
{
#region MeasureType

/// <summary>
/// Simple type wrapper whose EnumValues are the values that MeasureUnit.Type2 reads and writes.
/// </summary>
public class MeasureType : Altova.Xml.TypeBase
{
	/// <summary>
	/// Builds a new SimpleType on every get from the binder entry chosen by the type index
	/// constant; nothing is cached.
	/// </summary>
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_MeasureType]); }
	}

	/// <summary>
	/// The base constructor takes the node before instantiateMembers runs, and for this simple type
	/// that method adds nothing.
	/// </summary>
	public MeasureType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

	/// <summary>
	/// Members 0 to 9 map in this order to facets 1 to 10 of the Type2 attribute's data type, so
	/// inserting or reordering members changes which string gets written; Invalid lies outside that
	/// range.
	/// </summary>
	public enum EnumValues
	{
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
		Invalid = -1,	// invalid value
	}
}

#endregion //MeasureType


#region MeasureUnit

/// <summary>
/// Complex type with three attributes, each reached through its nested accessor object.
/// </summary>
public class MeasureUnit: Altova.Xml.TypeBase
{
	public MemberAttribute_Name Name;
	public MemberAttribute_ISOCode ISOCode;
	public MemberAttribute_Type2 Type2;

	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_MeasureUnit]); }
	}

	public MeasureUnit(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	/// <summary>
	/// Runs after base(init) because each accessor later reads owner.Node; if this step were
	/// skipped, the three public fields would stay null.
	/// </summary>
	private void instantiateMembers()
	{
		Name = new MemberAttribute_Name( this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name] );
		ISOCode = new MemberAttribute_ISOCode( this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode] );
		Type2 = new MemberAttribute_Type2( this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2] );
	}

	/// <summary>
	/// Writes an xsi:type attribute in the XML Schema instance namespace that names MeasureUnit
	/// with an empty namespace.
	/// </summary>
	public void SetXsiType()	
	{		
		Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MeasureUnit", "") ); 
	}

	/// <summary>
	/// Adapts an enumerator over XmlNodes to yield MeasureUnit wrappers.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base(inner)
		{
		}

		public override object Current
		{
			// Builds a new MeasureUnit around the current node on each read, so two reads give
			// distinct wrappers over the same node.
			get { return new MeasureUnit((XmlNode)InnerCurrent); }
		}
	}

#region Name accessor methods
	public class MemberAttribute_Name
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		/// <summary>
		/// A read finds the attribute on the owner's node and converts it using the member info,
		/// and a write goes through SetValue on that same node, so changes show up in the
		/// underlying XML at once.
		/// </summary>
		public string Value
		{
			get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
		}

		/// <summary>
		/// Checks only whether the attribute is present, through the owner's GetAttribute with this
		/// member's info.
		/// </summary>
		public bool Exists()
		{
			return owner.GetAttribute(info) != null;
		}

		/// <summary>
		/// Removal is delegated to the owner, so every accessor bound to the same owner and info
		/// sees the attribute gone.
		/// </summary>
		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		public Altova.Xml.Meta.Attribute Info
		{
			get { return new Altova.Xml.Meta.Attribute(info); }
		}
	}
#endregion //Name accessor methods

#region ISOCode accessor methods
	/// <summary>
	/// Behaves like MemberAttribute_Name, but is bound to the ISOCode member info.
	/// </summary>
	public class MemberAttribute_ISOCode
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public string Value
		{
			get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
			get { return new Altova.Xml.Meta.Attribute(info); }
		}
	}
#endregion //ISOCode accessor methods

#region Type2 accessor methods
	/// <summary>
	/// Reads, writes, checks and removes the attribute like the other accessors, and adds a typed
	/// view through MeasureType.EnumValues.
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

		public string Value
		{
			get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
			get { return new Altova.Xml.Meta.Attribute(info); }
		}

		public MeasureType.EnumValues EnumerationValue
		{
			get
			{
				// Matches the attribute's string against the data type's facets, passing start 1
				// and count 10 to fit the setter's facets[value + 1] layout.
				return (MeasureType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 10);
			}
			set
			{
				// Accepts only 0 to 9. For example, eWEIGHT is 1 and writes facets[2].stringValue,
				// while Invalid (-1) or any cast integer above 9 throws IndexOutOfRangeException
				// before the node is touched.
				if ((int)value >= 0 && (int)value < 10)
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
	}
#endregion //Type2 accessor methods
}

#endregion //MeasureUnit


#region MethodOfValuation

/// <summary>
/// Simple type with no members of its own; its enum holds 11 positional values plus Invalid.
/// </summary>
public class MethodOfValuation : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_MethodOfValuation]); }
	}

	public MethodOfValuation(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

	/// <summary>
	/// Values count from 0 in declared order, and Invalid is fixed at -1 so it never matches a real
	/// member.
	/// </summary>
	public enum EnumValues
	{
		eTRANSACTION_VALUE_SIMILAR_GOODS,
		eMERCHANTABILITY,
		eTRANSACTION_VALUE_OF_GOODS,
		eTRANSACTION_VALUE_OF_IDENTICAL_GOODS,
		eVALUE_OF_SALES_PRICE,
		eREBUILT_VALUE,
		eTRANSACTION_VALUE_OF_LAST_RESORT,
		eLAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL,
		eLAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE,
		eLAST_RESORT_UNIT_PRICE_VALUE_SALE,
		eREBUILT_VALUE_LAST_RESORT,
		Invalid = -1,	// invalid value
	}
}

#endregion //MethodOfValuation


#region MinimumType

/// <summary>
/// Simple enumerated type with no attributes or child members to instantiate.
/// </summary>
public class MinimumType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_MinimumType]); }
	}

	public MinimumType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

	/// <summary>
	/// Two members, numbered 0 and 1, with Invalid at -1.
	/// </summary>
	public enum EnumValues
	{
		eUM,
		eCOST,
		Invalid = -1,	// invalid value
	}
}

#endregion //MinimumType


#region NotificationType

/// <summary>
/// Simple enumerated type whose constructor only passes the node to the base.
/// </summary>
public class NotificationType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_NotificationType]); }
	}

	public NotificationType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

	/// <summary>
	/// Four members, numbered 0 to 3 in declared order.
	/// </summary>
	public enum EnumValues
	{
		eException,
		eTransaction,
		eInvitation,
		eMessage,
		Invalid = -1,	// invalid value
	}
}

#endregion //NotificationType


#region OperationType

/// <summary>
/// Simple enumerated type with two single-letter values.
/// </summary>
public class OperationType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_OperationType]); }
	}

	public OperationType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

	public enum EnumValues
	{
		eI,
		eE,
		Invalid = -1,	// invalid value
	}
}

#endregion //OperationType


#region OrderClassification

/// <summary>
/// Simple enumerated type with two single-letter values, set up the same way as OperationType.
/// </summary>
public class OrderClassification : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_OrderClassification]); }
	}

	public OrderClassification(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

	public enum EnumValues
	{
		eM,
		eS,
		Invalid = -1,	// invalid value
	}
}

#endregion //OrderClassification


#region OrderType

/// <summary>
/// Simple enumerated type wrapper with an empty instantiateMembers.
/// </summary>
public class OrderType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_OrderType]); }
	}

	public OrderType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

	public enum EnumValues
	{
		eOpen,
		eClosed,
		Invalid = -1,	// invalid value
	}
}

#endregion //OrderType


#region OwnType

/// <summary>
/// Simple enumerated type wrapper, the last one in this namespace.
/// </summary>
public class OwnType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_OwnType]); }
	}

	public OwnType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

	/// <summary>
	/// Two members, numbered 0 and 1, with Invalid at -1.
	/// </summary>
	public enum EnumValues
	{
		eOwn,
		eThird_Parties,
		Invalid = -1,	// invalid value
	}
}

#endregion //OwnType


}
