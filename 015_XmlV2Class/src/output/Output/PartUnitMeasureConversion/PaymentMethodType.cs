/*
 * Typed wrappers over XML nodes for three schema types, each built on TypeBase around an XmlNode
 * passed to its constructor. PaymentMethodType and PaymentType bind no members and only declare an
 * EnumValues enumeration. Payment_Term binds three attributes and one repeated child element to
 * accessor objects when it is constructed. Every accessor holds the owning wrapper and a
 * MemberInfo from the shared PartUnitMeasureConversion_TypeInfo.binder table, and reads or writes
 * straight through owner.Node, so the wrappers keep no copies of values.
 */
namespace XmlV2Class.PartUnitMeasureConversion
{
	using System;
	using System.Xml;
	using System.Collections;
	using Altova.Types;
	using Altova.Xml;

	
	
	public class PaymentMethodType : Altova.Xml.TypeBase
	{
		

		#region Static Member Info Helper
		/// <summary>
		/// Builds a new SimpleType wrapper on every read by looking up this type's entry in
		/// binder.Types at its fixed index, so callers should not rely on two reads returning the
		/// same object.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_PaymentMethodType]); }
		}
		#endregion
		
		#region Constructors


		/// <summary>
		/// Passes the node to TypeBase, then calls instantiateMembers, which is empty here, so this
		/// type has no member accessors.
		/// </summary>
		public PaymentMethodType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		#region MemberInfo initialization
		private void instantiateMembers()
		{
		}
		#endregion

		#region with_name_array_helpers
		#endregion

		#region Enumeration
		/// <summary>
		/// Ordinals run from 0 to 17 with no gaps, while the numbers in the names skip some values,
		/// so a name's suffix is not its ordinal: e2 is 1 and e18 is 15. Invalid is -1, outside
		/// that range.
		/// </summary>
		public enum EnumValues 
		{
			e0 = 0,
			e2 = 1,
			e4 = 2,
			e5 = 3,
			e6 = 4,
			e7 = 5,
			e8 = 6,
			e9 = 7,
			e10 = 8,
			e11 = 9,
			e12 = 10,
			e13 = 11,
			e14 = 12,
			e15 = 13,
			e16 = 14,
			e18 = 15,
			e19 = 16,
			e20 = 17,
		Invalid = -1,
		}
		#endregion
	}
	
	
	
	public class PaymentType : Altova.Xml.TypeBase
	{
		

		#region Static Member Info Helper
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_PaymentType]); }
		}
		#endregion
		
		#region Constructors


		public PaymentType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		#region MemberInfo initialization
		private void instantiateMembers()
		{
		}
		#endregion

		#region with_name_array_helpers
		#endregion

		#region Enumeration
		/// <summary>
		/// Two members at ordinals 0 and 1, with Invalid at -1 for anything that matches neither.
		/// </summary>
		public enum EnumValues 
		{
			eP = 0,
			eC = 1,
		Invalid = -1,
		}
		#endregion
	}
	
	
	
	/// <summary>
	/// Complex-type wrapper whose Name, Days and Active attributes and Description2 child elements
	/// are reached through the public accessor fields set up in instantiateMembers.
	/// </summary>
	public class Payment_Term : Altova.Xml.TypeBase
	{
		

		#region Static Member Info Helper
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_Payment_Term]); }
		}
		#endregion
		
		#region Constructors


		public Payment_Term(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		#region MemberInfo initialization
		/// <summary>
		/// Must run before any accessor field is used. The constructor calls it, so every field is
		/// non-null once construction finishes. Each accessor gets this object as its owner and the
		/// matching MemberInfo from binder.Members.
		/// </summary>
		private void instantiateMembers()
		{
			Name = new Payment_Term.MemberAttribute_Name(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_Payment_Term_altova_Name]);
			Days = new Payment_Term.MemberAttribute_Days(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_Payment_Term_altova_Days]);
			Active = new Payment_Term.MemberAttribute_Active(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_Payment_Term_altova_Active]);
			Description2 = new Payment_Term.MemberElement_Description2(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_Payment_Term_altova_Description2]);
		}
		#endregion
		

		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace, naming Payment_Term
		/// with an empty namespace, so the node's type is stated explicitly in the document.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Payment_Term", ""));
		}

		#region Members
		
		#region Name attribute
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

			/// <summary>
			/// Reads by finding the attribute on owner.Node and converting it with the member's
			/// info. The setter writes through SetValue on the same node, so changes land in the
			/// XML tree at once.
			/// </summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		#endregion
		
		#region Days attribute
public MemberAttribute_Days Days;
		public class MemberAttribute_Days
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Days(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{            
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Takes the same read and write path as Name, except that the attribute text is
			/// converted with CastToDecimal.
			/// </summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		#endregion
		
		#region Active attribute
public MemberAttribute_Active Active;
		public class MemberAttribute_Active
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{            
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Converted with CastToBool on read. The setter hands the bool to SetValue on the
			/// owner's node.
			/// </summary>
			public bool Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		#endregion
		
		#region Description2 element
public MemberElement_Description2 Description2;
		/// <summary>
		/// Treats the Description2 children as a sequence. Indexing, First, Last, Append and
		/// removal all delegate to the owner's element helpers, keyed by this member's info.
		/// </summary>
		public class MemberElement_Description2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{            
				this.owner = owner;
				this.info = info;
			}

			public Description this[int i] { get { return At(i); } }

			public Description At(int index)
			{
				return new Description(owner.GetElementAt(info, index));
			}

			public Description First { get { return new Description(owner.GetElementFirst(info)); } }

			public Description Last { get { return new Description(owner.GetElementLast(info)); } }

			public Description Append()
			{
				return new Description(owner.CreateElement(info));
			}
			

			/// <summary>
			/// Derived from Count, so each read calls CountElement again rather than using a stored
			/// flag.
			/// </summary>
			public bool Exists { get { return this.Count > 0; } }

			public int Count { get { return owner.CountElement(info); } }

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Wraps the enumerator over the nodes that GetElements returns in Description's own
			/// enumerator, so iteration goes through that adapter.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		#endregion
		#endregion
		
		#region Custom child code

		#endregion
		
		#region Inner Classes


		/// <summary>
		/// Adapts an enumerator of XmlNode values so that each read of Current builds a new
		/// Payment_Term around the node. Two reads at the same position give distinct wrapper
		/// objects over one node.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current { get { return new Payment_Term((XmlNode)InnerCurrent); } }
		}
		#endregion
	}
}
