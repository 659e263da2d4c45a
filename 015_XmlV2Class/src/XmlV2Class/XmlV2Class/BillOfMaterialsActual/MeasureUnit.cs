/*
 * Wraps an XML node as a MeasureUnit element and gives typed access to its four attributes. The
 * constructor runs instantiateMembers, which creates one accessor per attribute from this wrapper
 * and a member entry in BillOfMaterialsActual_TypeInfo.binder.Members. Accessors store no value:
 * each get reads owner.Node and each set writes to it. Type2 also maps its text to and from
 * MeasureType.EnumValues, and Enumerator turns each inner node into a new MeasureUnit.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using Altova.Types;
using Altova;
using Altova.Xml;

namespace XmlV2Class.BillOfMaterialsActual
{
	public class MeasureUnit : Altova.Xml.TypeBase
	{	
		// attributes 
		public class MemberAttribute_Name
		{
			/// <summary>
			/// Set once by the constructor: the wrapper whose Node is read and written, and the
			/// member info that identifies the attribute and its data type.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{	
				this.info = info;
				this.owner = owner;
			}
			
			public string Value
			{
				get 
				{
					// Looked up afresh on each read, so edits made to the node elsewhere are seen
					// here.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
	
			public bool Exists()
			{
				// Tests presence through the owner's GetAttribute with the same member info that
				// Value uses.
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		};
	
		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	
			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{	
				this.info = info;
				this.owner = owner;
			}
			
			public string Value
			{
				get 
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
	
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		};
	
		public class MemberAttribute_Type2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	
			public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{	
				this.info = info;
				this.owner = owner;
			}
			
			public string Value
			{
				get 
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
	
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			// enum value
			
			public MeasureType.EnumValues EnumerationValue
			{
				get
				{
					// Passes the attribute text to GetEnumerationIndex with the bounds 0 and 10,
					// covering the ten MeasureType members, and casts the index straight to the
					// enum, so index 3 becomes eOTHERS.
					return (MeasureType.EnumValues)GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 10);
				}
				set
				{
					// Only 0 through 9 pass: the number picks the matching facet of the member's
					// data type and stores its stringValue, so eLENGTH (4) writes facets[4];
					// Invalid (-1) throws IndexOutOfRangeException before the node is touched.
					if ((int)value >= 0 && (int)value < 10)
						XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
		}
	
		public class MemberAttribute_CustomCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	
			public MemberAttribute_CustomCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{	
				this.info = info;
				this.owner = owner;
			}
			
			public int Value
			{
				get 
				{
					return XmlTreeOperations.CastToInt(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
	
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		};
	
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// new hides the base StaticInfo; each call wraps the binder's MeasureUnit entry in
				// a new ComplexType.
				return new	Altova.Xml.Meta.ComplexType(BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_MeasureUnit]);
			}
		}
	
		public MeasureUnit(XmlNode init) : base(init)
		{
			// The accessor fields stay null until this call, so they are usable only once
			// construction finishes.
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
			Name = new MemberAttribute_Name(this, BillOfMaterialsActual_TypeInfo.binder.Members[BillOfMaterialsActual_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			ISOCode = new MemberAttribute_ISOCode(this, BillOfMaterialsActual_TypeInfo.binder.Members[BillOfMaterialsActual_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			Type2 = new MemberAttribute_Type2(this, BillOfMaterialsActual_TypeInfo.binder.Members[BillOfMaterialsActual_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
			CustomCode = new MemberAttribute_CustomCode(this, BillOfMaterialsActual_TypeInfo.binder.Members[BillOfMaterialsActual_TypeInfo._altova_mi_altova_MeasureUnit_altova_CustomCode]);
		}
	
		/// <summary>
		/// Assigned once in instantiateMembers; reassigning a field swaps the accessor, not the
		/// attribute in the XML.
		/// </summary>
		public MemberAttribute_Name Name;
		public MemberAttribute_ISOCode ISOCode;
		public MemberAttribute_Type2 Type2;
		public MemberAttribute_CustomCode CustomCode;
	
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{}
			public override object Current
			{
				get
				{
					// Each Current is a new MeasureUnit around the inner item; the cast throws if
					// the inner sequence yields an object that is not an XmlNode.
					return new MeasureUnit((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	
		public void SetXsiType()
		{
			// Marks the element explicitly as type MeasureUnit in the empty namespace, with the
			// xsi prefix bound to the XML Schema instance namespace.
			XmlTreeOperations.SetAttribute(Node, 
				"xsi:type", "http://www.w3.org/2001/XMLSchema-instance", 
				 new System.Xml.XmlQualifiedName("MeasureUnit", ""));
	
		}
	}	// MeasureUnit
}
