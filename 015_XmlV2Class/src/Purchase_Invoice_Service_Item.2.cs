/*
 * LocationPort wraps an XML node and exposes its four attributes through small nested accessor
 * objects. Each accessor keeps a reference to the owning wrapper and a member descriptor taken
 * from the shared Purchase_Invoice_Service_Item_TypeInfo.binder tables. Reads locate the attribute
 * on the owner's node and convert it to a string, and writes go straight to that node. The
 * constructor must run the base constructor before instantiateMembers, so the accessors always see
 * a node. LogMessage is a simple-type wrapper that only carries an enumeration and its schema type
 * info.
 */
using System;
using System.Xml;
using Altova.Xml;
using Altova.Xsd;
using Altova.Types;
namespace XmlV2Class.Purchase_Invoice_Service_Item
{
#region XML Element LocationPort definition
	///<summary>LocationPort</summary>
	public class LocationPort : Altova.Xml.TypeBase
	{
		/// <summary>
		/// These stay null until the constructor calls instantiateMembers; they are public and
		/// writable, so callers can replace them.
		/// </summary>
		public LocationPort.MemberAttribute_LOCODE LOCODE = null;
		public LocationPort.MemberAttribute_Name Name = null;
		public LocationPort.MemberAttribute_IATACode IATACode = null;
		public LocationPort.MemberAttribute_ZIPCode ZIPCode = null;
		/// <summary>
		/// LOCODE, Name, IATACode and ZIPCode accessors share this shape and differ only in the
		/// descriptor they receive.
		/// </summary>
		public class MemberAttribute_LOCODE
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_LOCODE(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					// owner.Node is read on every access, so the value follows whatever node the
					// owner currently wraps.
					object xmlValue = Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info);
				    	// Conversion is driven by the descriptor, not by a type fixed in this
				    	// class.
				    	return Altova.Xml.XmlTreeOperations.CastToString(xmlValue, info);
				}
				set
				{
				    	// The write goes directly into the owner's XML node; nothing is cached
				    	// here.
				    	Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists()
			{
				// Presence is decided only by GetAttribute returning a non-null result.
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
					// A fresh metadata wrapper is built on every read.
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		/// Same pattern as the LOCODE accessor, bound to the Name descriptor.
		/// </summary>
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					object xmlValue = Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info);
				    	return Altova.Xml.XmlTreeOperations.CastToString(xmlValue, info);
				}
				set
				{
				    	Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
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
		}
		/// <summary>
		/// Same pattern, bound to the IATACode descriptor.
		/// </summary>
		public class MemberAttribute_IATACode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_IATACode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					object xmlValue = Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info);
				    	return Altova.Xml.XmlTreeOperations.CastToString(xmlValue, info);
				}
				set
				{
				    	Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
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
		}
		/// <summary>
		/// Same pattern, bound to the ZIPCode descriptor.
		/// </summary>
		public class MemberAttribute_ZIPCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ZIPCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					object xmlValue = Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info);
				    	return Altova.Xml.XmlTreeOperations.CastToString(xmlValue, info);
				}
				set
				{
				    	Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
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
		}

        	#region Initialization
		/// <summary>
		/// base(init) runs first, so Node is already set when the accessors are created.
		/// </summary>
		public LocationPort(System.Xml.XmlNode init) : base(init) { instantiateMembers();}
        	private void instantiateMembers() {

		// Each accessor gets its own descriptor, looked up by index in the shared binder member
		// table.
		LOCODE = new LocationPort.MemberAttribute_LOCODE( this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_LocationPort_altova_LOCODE] );
		Name = new LocationPort.MemberAttribute_Name( this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_LocationPort_altova_Name] );
		IATACode = new LocationPort.MemberAttribute_IATACode( this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_LocationPort_altova_IATACode] );
		ZIPCode = new LocationPort.MemberAttribute_ZIPCode( this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_LocationPort_altova_ZIPCode] );

	        	}
		#endregion //Initialization

		#region Schema Type Info

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// 'new' hides the base StaticInfo, and each get builds a new ComplexType from the
				// binder's type table.
				return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_LocationPort]);
			}
		}
		#endregion //Schema Type Info
		
		public void SetXsiType()
		{
			// Sets xsi:type in the XML Schema instance namespace to the qualified name
			// LocationPort, which has an empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LocationPort", ""));
		}
		
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Every read of Current wraps the inner node in a new LocationPort, so two
					// reads give distinct objects over the same node.
					return new LocationPort((XmlNode) InnerCurrent);
				}
			}
		}
}
#endregion //XML Element LocationPort

#region Simple type LogMessage
	///<summary>LogMessage</summary>
	public class LogMessage : Altova.Xml.TypeBase
	{
	/// <summary>
	/// By C# implicit numbering eERROR is 0, eOK 1, eUSER_PASSWORD_NOT_AUTHORIZED 2 and
	/// eXML_NOT_VALID 3, while Invalid is set explicitly to -1.
	/// </summary>
	public enum EnumValues
	{
		eERROR,
		eOK,
		eUSER_PASSWORD_NOT_AUTHORIZED,
		eXML_NOT_VALID,
		Invalid = -1
	};
        	#region Initialization
		public LogMessage(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
        	/// <summary>
        	/// A simple type has no attribute accessors, so this is empty.
        	/// </summary>
        	private void instantiateMembers() {}
		#endregion //Initialization

		#region Schema Type Info

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Same lookup as LocationPort's StaticInfo, but the binder entry is wrapped as a
				// SimpleType.
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_LogMessage]);
			}
		}
		#endregion //Schema Type Info
	}
#endregion //Simple type LogMessage
}
