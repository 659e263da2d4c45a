/*
 * Wraps an XmlNode as a CompanyType element that offers a typed accessor only for the
 * CompanyNumber attribute. The constructor hands the node to TypeBase and then builds that single
 * accessor from the binder's member table. No typed accessors exist for the PartModel or Log
 * children listed in the schema.
 */
#pragma warning disable 1591

namespace XmlV2Class.InventoryAdjustment
{

	// XmlSpyConsole.EXE.8
	using System;
	using System.Xml;

	/// <summary>
	/// Provides strongly typed access to an element of type 'CompanyType'.
	/// The XML schema fragment that defines CompanyType.
	/// <xs:complexType name="CompanyType">
	///   <xs:sequence>
	///     <xs:element name="PartModel" type="PartType" minOccurs="0" maxOccurs="unbounded"/>
	///     <xs:element name="Log" type="xs:anyType" minOccurs="0" maxOccurs="unbounded"/>
	///   </xs:sequence>
	///   <xs:attribute name="CompanyNumber" type="xs:string" default="JT" use="optional"/>
	/// </xs:complexType>
	/// </summary>
	public class CompanyType6 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Built in instantiateMembers, and reads the live attribute from the owner's Node on each
		/// call.
		/// </summary>
		public CompanyType6.MemberAttribute_CompanyNumber CompanyNumber;

		/// <summary>
		/// Returns a fresh metadata wrapper on every access, hiding TypeBase's static member.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CompanyType6]);
			}
		}

		#region Constructors and Destructors


		/// <summary>
		/// The accessor is created after base so that it is bound to this fully initialised owner.
		/// </summary>
		public CompanyType6(System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}

		#endregion // Constructors and Destructors

		/// <summary>
		/// The member index must match the binder's table entry for CompanyType6's CompanyNumber.
		/// </summary>
		private void instantiateMembers()
		{
			CompanyNumber = new CompanyType6.MemberAttribute_CompanyNumber(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CompanyType6_altova_CompanyNumber]);
		}

		#region Classes to support typed element access

		/// <summary>
		/// Wraps each inner XmlNode as a new CompanyType6 whenever Current is read.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}

			public override object Current
			{
				get
				{
					return new CompanyType6((XmlNode) InnerCurrent);
				}
			}
		}

		#endregion // Classes to support typed element access
		#region Member classes

		/// <summary>
		/// Represents the attribute 'CompanyNumber'.
		/// <xs:attribute name="CompanyNumber" type="xs:string" default="JT" use="optional"/>
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			/// <summary>
			/// owner supplies Node and info selects the attribute, so this object holds no value of
			/// its own.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Reads and writes the attribute's text through CastToString and SetValue using this
			/// member's info.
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
			/// An absent attribute gives false even though the schema declares a default.
			/// </summary>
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
		#endregion
	}
}
#pragma warning restore 1591
