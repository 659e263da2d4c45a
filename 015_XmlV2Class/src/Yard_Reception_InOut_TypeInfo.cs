/*
 * Wraps XML nodes that hold XML Schema int, decimal and dateTime values, so callers can read and
 * write them as C# numbers and Altova dates. Each class reads and writes its text through one
 * member entry looked up in the shared Yard_Reception_InOut_TypeInfo binder. SetXsiType labels the
 * node with its schema type. A nested Enumerator turns a sequence of raw nodes into wrappers of
 * the same class.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Yard_Reception_InOut.xs
{
    // intType implementation
	public class intType : Altova.Xml.TypeBase
	{	
		/// <summary>
		/// Builds a new ComplexType on every get from the binder's type table entry, so two reads
		/// return separate objects over the same metadata.
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_xs_altova_intType]);
			}
		}
	
		public intType(System.Xml.XmlNode init) : base(init)
		{
			// instantiateMembers is empty, so construction only hands the node to TypeBase.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		
		public int Value
		{
			get 
			{ 
				// The getter and setter look up the same member entry on every access, so a value
				// set here is read back through the same description.
				Altova.TypeInfo.MemberInfo info = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_xs_altova_intType_altova_unnamed];
				return XmlTreeOperations.CastToInt(Node, info);
			} 
			set 
			{
				Altova.TypeInfo.MemberInfo info = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_xs_altova_intType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, info, value);
			} 
		}
		public void SetXsiType()
		{
			// Writes an xsi:type attribute on the node whose value is the qualified name int in
			// the XML Schema namespace, so a reader of the document sees the element typed as
			// xs:int.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("int", "http://www.w3.org/2001/XMLSchema"));
		}
		/// <summary>
		/// Wraps a plain enumerator of nodes so that Current comes back as an intType; each read of
		/// Current builds a new wrapper around the same node.
		/// </summary>
		internal new class Enumerator : EnumeratorBase, System.Collections.IEnumerator
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					return new XmlV2Class.Yard_Reception_InOut.xs.intType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
	}
    // decimalType implementation
	public class decimalType : Altova.Xml.TypeBase
	{	
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_xs_altova_decimalType]);
			}
		}
	
		public decimalType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		
		public decimal Value
		{
			get 
			{ 
				Altova.TypeInfo.MemberInfo info = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_xs_altova_decimalType_altova_unnamed];
				// Converts the node's text to a C# decimal using the member entry fetched on the
				// line above.
				return XmlTreeOperations.CastToDecimal(Node, info);
			} 
			set 
			{
				Altova.TypeInfo.MemberInfo info = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_xs_altova_decimalType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, info, value);
			} 
		}
		public void SetXsiType()
		{
			// Same as the int case, but the attribute names the schema type decimal.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("decimal", "http://www.w3.org/2001/XMLSchema"));
		}
		internal new class Enumerator : EnumeratorBase, System.Collections.IEnumerator
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					return new XmlV2Class.Yard_Reception_InOut.xs.decimalType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
	}
    // dateTimeType implementation
	public class dateTimeType : Altova.Xml.TypeBase
	{	
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_xs_altova_dateTimeType]);
			}
		}
	
		public dateTimeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		
		public Altova.Types.DateTime Value
		{
			get 
			{ 
				Altova.TypeInfo.MemberInfo info = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_xs_altova_dateTimeType_altova_unnamed];
				// Returns Altova.Types.DateTime, not System.DateTime, so callers must convert if
				// they need the framework type.
				return XmlTreeOperations.CastToDateTime(Node, info);
			} 
			set 
			{
				Altova.TypeInfo.MemberInfo info = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_xs_altova_dateTimeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, info, value);
			} 
		}
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("dateTime", "http://www.w3.org/2001/XMLSchema"));
		}
		internal new class Enumerator : EnumeratorBase, System.Collections.IEnumerator
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					// As with the other enumerators, each read of Current yields a new
					// dateTimeType over the current node.
					return new XmlV2Class.Yard_Reception_InOut.xs.dateTimeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
	}
}
