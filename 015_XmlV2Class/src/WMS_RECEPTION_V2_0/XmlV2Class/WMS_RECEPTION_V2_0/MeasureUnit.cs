/*
 * Gives typed access to a MeasureUnit XML element through three attribute accessors. Each accessor
 * is bound to the element and to one record from the binder's member table. The constructor wraps
 * the node, then instantiateMembers creates the accessors, which read and write owner.Node on
 * every call. Type2 also converts between the attribute text and MeasureType.EnumValues through
 * the type's facet list.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.WMS_Reception
{
	public class MeasureUnit : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Hides the base StaticInfo and returns a new ComplexType wrapper over this type's binder
		/// entry on each read.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( WMS_Reception.WMS_Reception_TypeInfo.binder.Types[ WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_MeasureUnit ] );
			}
		}

		// Members
		public MeasureUnit.MemberAttribute_Name Name;
		public MeasureUnit.MemberAttribute_ISOCode ISOCode;
		public MeasureUnit.MemberAttribute_Type2 Type2;
		// Enumerator

		internal class Enumerator : EnumeratorBase
		{
			/// <summary>
			/// Adapts an enumerator of XML nodes so that each item comes back as a MeasureUnit.
			/// </summary>
			public Enumerator( IEnumerator inner ) : base( inner ) {}

			public override object Current
			{
				get {
						// Builds a new wrapper on every read, so two reads of Current give
						// different objects over the same node; an item that is not an XmlNode
						// throws InvalidCastException.
						return new MeasureUnit( (XmlNode) InnerCurrent );
				}
			}
		}
		// Constructor

		public MeasureUnit( XmlNode init ) : base( init )
		{ instantiateMembers(); }

		// Methods
		private void instantiateMembers()
		{
			// Each accessor stores this object as its owner, so it acts on whatever node the owner
			// holds at the time of the call.
			Name = new MeasureUnit.MemberAttribute_Name( this, WMS_Reception.WMS_Reception_TypeInfo.binder.Members[ WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name ] );
			ISOCode = new MeasureUnit.MemberAttribute_ISOCode( this, WMS_Reception.WMS_Reception_TypeInfo.binder.Members[ WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode ] );
			Type2 = new MeasureUnit.MemberAttribute_Type2( this, WMS_Reception.WMS_Reception_TypeInfo.binder.Members[ WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2 ] );
		}

		public void SetXsiType()
		{
			// Marks the element with an xsi:type attribute in the schema-instance namespace,
			// naming MeasureUnit with an empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MeasureUnit", "") );
		}

		public class MemberAttribute_Name
		{
			public MemberAttribute_Name( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info ) { this.owner = owner; this.info = info; }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public string Value
			{
				// Finds the attribute that info describes on the owner's node, then converts it to
				// text using the same member info.
				get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info ); }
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

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute( info ); } }

		}

		public class MemberAttribute_ISOCode
		{
			public MemberAttribute_ISOCode( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info ) { this.owner = owner; this.info = info; }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info ); }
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

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute( info ); } }

		}

		public class MemberAttribute_Type2
		{
			public MemberAttribute_Type2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info ) { this.owner = owner; this.info = info; }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info ); }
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

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute( info ); } }

			public MeasureType.EnumValues EnumerationValue
			{
				// Reads the attribute text and maps it to a facet position with the bounds 0 and
				// 10, which match the ten real members of MeasureType.EnumValues. It then casts
				// that position straight to the enum.
				get { return (MeasureType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info ), 0, 10); }
				// Values 0 to 9 write the facet string at that position; for example, eVOLUME (2)
				// writes facets[2].stringValue. Invalid (-1), or any value from 10 up, throws
				// IndexOutOfRangeException before the node changes.
				set { if ((int) value >= 0 && (int) value < 10) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value].stringValue); else throw new IndexOutOfRangeException(); }
			}
		}

	}
}
