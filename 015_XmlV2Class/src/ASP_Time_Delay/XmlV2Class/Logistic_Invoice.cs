/*
 * Wraps XML nodes as typed objects for an invoice schema. LocationPort exposes four attributes
 * through small accessor classes, and LogMessage is a simple-type wrapper that carries an
 * enumeration of status values. Each wrapper looks up its schema metadata in
 * Logistic_Invoice_TypeInfo.binder by index constant, so those constants must match the binder's
 * tables. The accessors keep only the owner and its metadata, with no cached values, so every read
 * and write goes straight to the owner's XML node.
 */
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.XmlSchema.Types;
using Altova.Types;
using Altova.XmlSchema;

namespace XmlV2Class.Logistic_Invoice
{
	#region LocationPort Class
	public class LocationPort : Altova.Xml.TypeBase
	{
		#region Class static members
		/// <summary>
		/// Builds a new ComplexType wrapper on each access from the binder's type table; the `new`
		/// modifier hides the base class's StaticInfo.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_LocationPort] );
			}
		}
		#endregion

		#region Attribute wrappers
		public LocationPort.MemberAttribute_LOCODE LOCODE;
		public LocationPort.MemberAttribute_Name Name;
		public LocationPort.MemberAttribute_IATACode IATACode;
		public LocationPort.MemberAttribute_ZIPCode ZIPCode;
		#endregion

		/// <summary>
		/// Wraps an existing node. The accessors are bound after the base constructor has run, so
		/// each one captures an owner whose Node is already set.
		/// </summary>
		public LocationPort( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}

		/// <summary>
		/// Ties each accessor to this owner and its own member metadata entry. The index constant
		/// picks which attribute an accessor reads and writes, so a mismatched constant would make
		/// it act on a different attribute.
		/// </summary>
		private void instantiateMembers()
		{
			LOCODE = new LocationPort.MemberAttribute_LOCODE( this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_LocationPort_altova_LOCODE]);
			Name = new LocationPort.MemberAttribute_Name( this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_LocationPort_altova_Name]);
			IATACode = new LocationPort.MemberAttribute_IATACode( this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_LocationPort_altova_IATACode]);
			ZIPCode = new LocationPort.MemberAttribute_ZIPCode( this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_LocationPort_altova_ZIPCode]);
		}

		public void SetXsiType()
		{
		// Adds an xsi:type attribute in the XMLSchema-instance namespace that names LocationPort
		// with an empty namespace, which states this node's type explicitly.
		Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("LocationPort", ""));
		}

		#region Collection class
		/// <summary>
		/// Current builds a fresh LocationPort on every read, so two reads at the same position
		/// return different wrappers over the same node. Each inner item must be an XmlNode, or the
		/// cast throws.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( IEnumerator inner ) : base( inner )
			{
			}
			public override object Current
			{
				get
				{
					return new LocationPort((XmlNode)InnerCurrent);
				}
			}
		}
		#endregion

		#region Attribute LOCODE
		/// <summary>
		/// The getter finds the attribute through its metadata and converts it to a string; the
		/// setter writes through SetValue. Exists reports whether the owner has the attribute, and
		/// Remove deletes it. The Name, IATACode and ZIPCode classes repeat this pattern, each with
		/// its own metadata.
		/// </summary>
		public  class MemberAttribute_LOCODE
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public  MemberAttribute_LOCODE( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public  string Value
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

			public  bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			public  void Remove()
			{
				owner.RemoveAttribute( info );
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
		}
		#endregion
		#region Attribute Name
		public  class MemberAttribute_Name
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public  MemberAttribute_Name( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public  string Value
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

			public  bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			public  void Remove()
			{
				owner.RemoveAttribute( info );
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
		}
		#endregion
		#region Attribute IATACode
		public  class MemberAttribute_IATACode
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public  MemberAttribute_IATACode( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public  string Value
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

			public  bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			public  void Remove()
			{
				owner.RemoveAttribute( info );
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
		}
		#endregion
		#region Attribute ZIPCode
		public  class MemberAttribute_ZIPCode
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public  MemberAttribute_ZIPCode( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public  string Value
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

			public  bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			public  void Remove()
			{
				owner.RemoveAttribute( info );
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
		}
		#endregion
	}
	#endregion

	#region LogMessage Class
	public class LogMessage : Altova.Xml.TypeBase
	{
		#region Class static members
		/// <summary>
		/// Unlike LocationPort, this returns a SimpleType built from the binder's LogMessage type
		/// entry.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_LogMessage] );
			}
		}
		#endregion
		#region Constructor
		public LogMessage( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}
		/// <summary>
		/// Left empty because this simple type has no attributes or child members to bind.
		/// </summary>
		private void instantiateMembers()
		{
		}

		#endregion
		#region Enumeration values
		/// <summary>
		/// Invalid is set to -1, while the other values take 0 through 3 in declaration order, so
		/// reordering them changes their numbers.
		/// </summary>
		public enum EnumValues
		{
			eERROR,
			eOK,
			eUSER_PASSWORD_NOT_AUTHORIZED,
			eXML_NOT_VALID,
			Invalid = -1,
		}
		#endregion
	}
	#endregion
}
