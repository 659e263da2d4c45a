/*
 * Wraps XML nodes as typed objects for two schema types: LocationPort, an element with four string
 * attributes, and LogMessage, a simple type with a fixed set of allowed values. Each LocationPort
 * attribute is reached through a small nested accessor holding the owning wrapper and a member
 * descriptor taken by index from Yard_Reception_InOut_TypeInfo.binder. Reads and writes go
 * straight to the underlying node through XmlTreeOperations, so the accessors hold no value of
 * their own. The constructor creates the accessors, and each StaticInfo builds schema metadata
 * from the binder's type table.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Yard_Reception_InOut
{
	/// <summary>
	/// A LocationPort element.
	/// </summary>
	public class LocationPort : Altova.Xml.TypeBase
	{
		#region Attributes and Elements

		/// <summary>
		/// Accessor for the LOCODE attribute; the Name, IATACode and ZIPCode accessors below repeat
		/// this pattern and differ only in the member descriptor they are given.
		/// </summary>
		public class MemberAttribute_LOCODE
		{
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

			public string Value
			{
				// Finds the attribute on the owner's current node by descriptor and converts it
				// with CastToString, so each read reflects the node as it is at that moment.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				// Each assignment writes through to the owner's node at once; nothing is buffered
				// in the accessor.
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				// Exists and Remove go through the owner's TypeBase helpers rather than
				// XmlTreeOperations, but use the same descriptor as Value.
				return owner.GetAttribute(info) != null;
			}

			public void Remove()
			{
                owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Both fields are set only in the constructor, and the accessor has no node of its
			/// own, so it always acts on whatever owner.Node returns.
			/// </summary>
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_LOCODE(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
		}
		/// <summary>
		/// Assigned in instantiateMembers; like the other three accessor fields it is null until
		/// the constructor has run.
		/// </summary>
		public MemberAttribute_LOCODE LOCODE;

		public class MemberAttribute_Name
		{
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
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

			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
		}
		public MemberAttribute_Name Name;

		public class MemberAttribute_IATACode
		{
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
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

			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_IATACode(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
		}
		public MemberAttribute_IATACode IATACode;

		public class MemberAttribute_ZIPCode
		{
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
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

			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ZIPCode(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
		}
		public MemberAttribute_ZIPCode ZIPCode;

		#endregion // Attributes and Elements

		#region Struct Constructor

		/// <summary>
		/// Returns a new <see cref="Altova.Xml.Meta.ComplexType"/> object that provides metadata
		/// information about this class.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Builds a new metadata object on every get, wrapping the binder entry selected by
				// the LocationPort type index.
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[
					Yard_Reception_InOut_TypeInfo._altova_ti_altova_LocationPort]);
			}
		}

		public LocationPort(XmlNode init) : base(init)
		{
			// Fills all four accessor fields; without this call they would stay null and any use
			// such as LOCODE.Value would throw a NullReferenceException.
			instantiateMembers();
		}

		void instantiateMembers()
		{
			LOCODE = new MemberAttribute_LOCODE(this, Yard_Reception_InOut_TypeInfo.binder.Members[
				Yard_Reception_InOut_TypeInfo._altova_mi_altova_LocationPort_altova_LOCODE]);
			Name = new MemberAttribute_Name(this, Yard_Reception_InOut_TypeInfo.binder.Members[
				Yard_Reception_InOut_TypeInfo._altova_mi_altova_LocationPort_altova_Name]);
			IATACode = new MemberAttribute_IATACode(this, Yard_Reception_InOut_TypeInfo.binder.Members[
				Yard_Reception_InOut_TypeInfo._altova_mi_altova_LocationPort_altova_IATACode]);
			ZIPCode = new MemberAttribute_ZIPCode(this, Yard_Reception_InOut_TypeInfo.binder.Members[
				Yard_Reception_InOut_TypeInfo._altova_mi_altova_LocationPort_altova_ZIPCode]);
		}

		#endregion // Struct Constructor

		#region Node Operations


		/// <summary>
		/// Sets the xsi:type attribute for this element to the schema-defined type.
		/// </summary>
		public void SetXsiType()
		{
		    // Writes xsi:type in the XML Schema instance namespace with the qualified name
		    // LocationPort in the empty namespace.
		    Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("LocationPort", ""));
		}


		#endregion // Node Operations

		#region Iterator

		/// <summary>
		/// Provides a strongly typed enumerator of LocationPort elements.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Each read of Current wraps the inner item in a new LocationPort; the cast throws
				// InvalidCastException if that item is not an XmlNode.
				get { return new LocationPort((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		#endregion // Iterator

	}

	/// <summary>
	/// A LogMessage simple type.
	/// </summary>
	public class LogMessage : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Invalid is -1 and the rest are numbered implicitly from 0: eERROR is 0, eOK 1,
		/// eUSER_PASSWORD_NOT_AUTHORIZED 2 and eXML_NOT_VALID 3.
		/// </summary>
		public enum EnumValues
		{
			Invalid = -1,	// No value
		
					eERROR,	// The value of the element is 'ERROR'

					eOK,	// The value of the element is 'OK'

					eUSER_PASSWORD_NOT_AUTHORIZED,	// The value of the element is 'USER_PASSWORD_NOT_AUTHORIZED'

					eXML_NOT_VALID,	// The value of the element is 'XML_NOT_VALID'

		};

		#region Struct Constructor

		/// <summary>
		/// Returns a new <see cref="Altova.Xml.Meta.SimpleType"/> object that provides metadata
		/// information about this class.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Same scheme as LocationPort.StaticInfo, using the LogMessage type index and
				// wrapping the entry as a SimpleType.
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[
					Yard_Reception_InOut_TypeInfo._altova_ti_altova_LogMessage]);
			}
		}

		public LogMessage(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// LogMessage has no attribute or element accessors, so there is nothing to create here.
		/// </summary>
		void instantiateMembers()
		{
		}

		#endregion // Struct Constructor

	}
}
