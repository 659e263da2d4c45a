/*
 * Wraps existing System.Xml nodes in typed classes that read and write their content through
 * shared metadata held in Prepedimento_TypeInfo.binder. Each class gets its node through the
 * constructor, hands it to TypeBase, and looks up its type and member descriptions by constant
 * indexes into binder.Types and binder.Members. Classes with text content expose a Value property
 * that converts between the node and a .NET value through XmlTreeOperations. Nested Enumerator
 * classes turn a sequence of XmlNodes into wrapper objects as Current is read. LegalAgentType adds
 * helper objects, bound to the owning wrapper, for one attribute and for a repeated child element.
 */
namespace XmlV2Class
{

namespace Prepedimento
{

public class ProjectNameType : Altova.Xml.TypeBase
{
	/// <summary>
	/// A new ComplexType object is built on every read, so two reads give different instances;
	/// compare what they describe, not the references.
	/// </summary>
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ProjectNameType]);
		}
	}
	
	/// <summary>
	/// instantiateMembers runs after the base constructor has stored the node; it is empty here
	/// because this type declares no attribute or child-element members, only text content.
	/// </summary>
	public ProjectNameType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
	/// <summary>
	/// The member info is fetched again on every get and set by the same constant index, cast to
	/// int. Both sides therefore address the same slot: the getter converts the node content with
	/// CastToString, and the setter writes the string back with SetValue.
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
			return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
	
	/// <summary>
	/// Wraps an untyped enumerator over XmlNodes. Each read of Current builds a new
	/// ProjectNameType, so wrappers are not cached between reads. If the inner enumerator yields
	/// something that is not an XmlNode, the cast throws InvalidCastException.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}
		
		public override object Current
		{
			get
			{
				return new ProjectNameType((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}
}

/// <summary>
/// Unlike ProjectNameType, this class is paired with SimpleType metadata and declares no Value
/// accessor and no Enumerator.
/// </summary>
public class ProjectNameType2 : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ProjectNameType2]);
		}
	}
	
	public ProjectNameType2(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
}

/// <summary>
/// Same shape as ProjectNameType: ComplexType metadata, a string Value and an Enumerator, each
/// keyed to the GroupNameType entries in the binder.
/// </summary>
public class GroupNameType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_GroupNameType]);
		}
	}
	
	public GroupNameType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
	/// <summary>
	/// Reads go through CastToString and writes through SetValue, using the GroupNameType member
	/// index on both sides.
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
			return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
	
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}
		
		public override object Current
		{
			get
			{
				return new GroupNameType((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}
}

public class GroupNameType2 : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_GroupNameType2]);
		}
	}
	
	public GroupNameType2(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
}

/// <summary>
/// Follows the ProjectNameType pattern, keyed to the FamilyNameType entries in the binder.
/// </summary>
public class FamilyNameType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_FamilyNameType]);
		}
	}
	
	public FamilyNameType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
			return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
	
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}
		
		public override object Current
		{
			get
			{
				return new FamilyNameType((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}
}

public class FamilyNameType2 : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_FamilyNameType2]);
		}
	}
	
	public FamilyNameType2(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
}

/// <summary>
/// Follows the ProjectNameType pattern, keyed to the CriticalLevelType entries in the binder.
/// </summary>
public class CriticalLevelType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CriticalLevelType]);
		}
	}
	
	public CriticalLevelType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
			return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
	
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}
		
		public override object Current
		{
			get
			{
				return new CriticalLevelType((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}
}

public class CriticalLevelType2 : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CriticalLevelType2]);
		}
	}
	
	public CriticalLevelType2(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
}

public class ToleranceType5 : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ToleranceType5]);
		}
	}
	
	public ToleranceType5(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
	/// <summary>
	/// Unlike the string wrappers above, the content is converted with CastToDecimal, and the
	/// setter passes a decimal to SetValue.
	/// </summary>
	public decimal Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_ToleranceType5_altova_unnamed];
			return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_ToleranceType5_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
	
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}
		
		public override object Current
		{
			get
			{
				return new ToleranceType5((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}
}

public class ToleranceType6 : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ToleranceType6]);
		}
	}
	
	public ToleranceType6(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
}

public class OperationTypeType3 : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_OperationTypeType3]);
		}
	}
	
	public OperationTypeType3(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
	/// <summary>
	/// Holds two members, 0 and 1, plus Invalid as -1, which lies outside that range. Nothing in
	/// this class converts between node text and these values.
	/// </summary>
	public enum EnumValues
	{
		e1 = 0,
		e2 = 1,
		Invalid = -1
	}
}

public class CertificateSerieNumberType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CertificateSerieNumberType]);
		}
	}
	
	public CertificateSerieNumberType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
}

public class AdvancedElectronicSignType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_AdvancedElectronicSignType]);
		}
	}
	
	public AdvancedElectronicSignType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
}

public class ElectronicAcknowledgeType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ElectronicAcknowledgeType]);
		}
	}
	
	public ElectronicAcknowledgeType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
}

public class ReasonRectificationType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ReasonRectificationType]);
		}
	}
	
	public ReasonRectificationType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
}

public class LegalAgentType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_LegalAgentType]);
		}
	}
	
	/// <summary>
	/// Both fields stay null until instantiateMembers runs in the constructor. Each helper keeps
	/// this wrapper as its owner, so it acts on the same node.
	/// </summary>
	public MemberAttribute_TaxID TaxID;
	
	public MemberElement_User2 User2;

	public LegalAgentType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	/// <summary>
	/// Each helper receives this object and its own member info, found by a constant index in
	/// binder.Members.
	/// </summary>
	private void instantiateMembers()
	{
		TaxID = new MemberAttribute_TaxID(this, Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_LegalAgentType_altova_TaxID]);
		User2 = new MemberElement_User2(this, Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_LegalAgentType_altova_User2]);
	}
	
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}
		
		public override object Current
		{
			get
			{
				return new LegalAgentType((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}
	
	/// <summary>
	/// Stores only the owner and the member info, never the node itself. Every call reads
	/// owner.Node afresh and so follows the node the owner wraps at that moment.
	/// </summary>
	public class MemberAttribute_TaxID
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;
		
		public MemberAttribute_TaxID(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public string Value
		{
			get
			{
				// The getter first locates the attribute node with FindAttribute and converts that
				// node. The setter instead passes the owner's element node and the member info to
				// SetValue.
				return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}
		
		/// <summary>
		/// Exists compares the owner's GetAttribute result with null. Remove hands the member info
		/// to the owner's RemoveAttribute.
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
		/// A new Attribute metadata object is built on every read.
		/// </summary>
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}
	
	/// <summary>
	/// A view over the User child elements of the owner's node. Each accessor wraps the node
	/// returned by the owner in a new User, so repeated calls never return the same wrapper
	/// instance.
	/// </summary>
	public class MemberElement_User2 : System.Collections.IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;
		
		public MemberElement_User2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public User this[int i]
		{
			get
			{
				return At(i);
			}
		}
		
		/// <summary>
		/// The index goes straight to GetElementAt without any check here; the indexer above
		/// forwards to this method.
		/// </summary>
		public User At(int index)
		{
			return new User(owner.GetElementAt(info, index));
		}
		
		public User First
		{
			get
			{
				return new User(owner.GetElementFirst(info));
			}
		}
		
		public User Last
		{
			get
			{
				return new User(owner.GetElementLast(info));
			}
		}
		
		/// <summary>
		/// CreateElement adds the element under the owner, and the new node is wrapped in a User
		/// before it is returned.
		/// </summary>
		public User Append()
		{
			return new User(owner.CreateElement(info));
		}
		
		/// <summary>
		/// Derived from Count alone: a Count of 0 gives false, and any count of 1 or more gives
		/// true.
		/// </summary>
		public bool Exists
		{
			get
			{
				return this.Count > 0;
			}
		}
		
		public int Count
		{
			get
			{
				return owner.CountElement(info);
			}
		}
		
		/// <summary>
		/// Remove hands only the member info to the owner, while RemoveAt also passes an index.
		/// </summary>
		public void Remove()
		{
			owner.RemoveElement(info);
		}

		public void RemoveAt(int index)
		{
			owner.RemoveElementAt(info, index);
		}
		
		/// <summary>
		/// Takes the matching element nodes from GetElements on owner.Node and wraps their
		/// enumerator in User.Enumerator, so a foreach yields User objects. The collection is the
		/// untyped IEnumerable, so the loop variable must be declared as User.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return new User.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
		}
		
		/// <summary>
		/// A new Element metadata object is built on every read, in the same way as Info on the
		/// attribute helper.
		/// </summary>
		public Altova.Xml.Meta.Element Info
		{
			get
			{
				return new Altova.Xml.Meta.Element(info);
			}
		}
		
	}
}

}

}
