/*
 * Wraps XML nodes in typed objects that read and write them through the Altova.Xml helpers.
 * LocationPort exposes four attribute accessors. Each accessor keeps the owning LocationPort and
 * one MemberInfo taken from Logistic_Invoice_Item_TypeInfo.binder, and each read or write goes
 * straight to owner.Node. The accessors are created in the constructor and are null until it
 * finishes. LocationType and LogMessage only provide schema metadata and an EnumValues list ending
 * in Invalid=-1.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class
{
	namespace Logistic_Invoice_Item
	{
		
		
		public class LocationPort : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a new ComplexType on every call from the binder's type table at the
			/// LocationPort index; `new` hides the base class member.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_LocationPort]);
				}
			}

			/// <summary>
			/// All four accessors get this instance as owner, so they work on the same node and see
			/// each other's changes.
			/// </summary>
			new public LocationPort.MemberAttribute_LOCODE LOCODE;
			new public LocationPort.MemberAttribute_Name Name;
			new public LocationPort.MemberAttribute_IATACode IATACode;
			new public LocationPort.MemberAttribute_ZIPCode ZIPCode;

			/// <summary>
			/// The base constructor stores the node first; instantiateMembers then fills the
			/// accessor fields.
			/// </summary>
			public LocationPort(XmlNode init) : base(init){
				instantiateMembers();
			}

			private void instantiateMembers()
			{
				LOCODE = new LocationPort.MemberAttribute_LOCODE(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_LocationPort_altova_LOCODE]);
				Name = new LocationPort.MemberAttribute_Name(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_LocationPort_altova_Name]);
				IATACode = new LocationPort.MemberAttribute_IATACode(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_LocationPort_altova_IATACode]);
				ZIPCode = new LocationPort.MemberAttribute_ZIPCode(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_LocationPort_altova_ZIPCode]);
			}
		
			public void SetXsiType()
			{
				// Sets xsi:type in the XML Schema instance namespace to the unqualified name
				// LocationPort, marking the element's concrete type for schema-aware readers.
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("LocationPort", ""));
			}

			new internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
	
				/// <summary>
				/// Each read of Current casts the inner item to XmlNode and wraps it in a new
				/// LocationPort, so two reads give distinct wrappers over one node; a non-XmlNode
				/// item makes the cast throw InvalidCastException.
				/// </summary>
				public override object Current
				{
					get
					{
						return new LocationPort((XmlNode) InnerCurrent);
					}
				}
			}

			/// <summary>
			/// Stores no value of its own; every member below works through the owner's node and
			/// the stored MemberInfo.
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
						// Looks the attribute up again on each read, so edits made to the node by
						// other code are visible.
						return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}

				public bool Exists()
				{
					// Presence is decided only by whether GetAttribute returns null for this
					// member.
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
						// Returns a fresh Meta.Attribute over the same MemberInfo on each call.
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
			}



			/// <summary>
			/// Same pattern as MemberAttribute_LOCODE; only the MemberInfo passed in by
			/// instantiateMembers differs.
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
						return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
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
			/// Same pattern as MemberAttribute_LOCODE, bound to the IATACode member info.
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
						return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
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
			/// Same pattern as MemberAttribute_LOCODE, bound to the ZIPCode member info.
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
						return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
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

		}

		public class LocationType : Altova.Xml.TypeBase
		{
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					// Returns SimpleType metadata, not ComplexType, because this type has no
					// attribute accessors.
					return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_LocationType]);
				}
			}

			public LocationType(XmlNode init) : base(init){
				instantiateMembers();
			}

			/// <summary>
			/// Left empty because this type declares no member fields to create.
			/// </summary>
			private void instantiateMembers()
			{

			}

			/// <summary>
			/// Members are numbered from zero in order, so eFOR is 0 and eCUS is 8; Invalid is set
			/// to -1, which lies outside that range.
			/// </summary>
			public enum EnumValues : int
			{
				eFOR,
				eCOM,
				eWDC,
				eCBW,
				eMIX,
				eTCL,
				eCLI,
				eSUP,
				eCUS,
				Invalid=-1
			}

		}

		public class LogMessage : Altova.Xml.TypeBase
		{
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_LogMessage]);
				}
			}

			public LogMessage(XmlNode init) : base(init){
				instantiateMembers();
			}

			private void instantiateMembers()
			{

			}

			/// <summary>
			/// Numbered in order: eERROR is 0, eOK is 1, eUSER_PASSWORD_NOT_AUTHORIZED is 2 and
			/// eXML_NOT_VALID is 3, with Invalid set to -1.
			/// </summary>
			public enum EnumValues : int
			{
				eERROR,
				eOK,
				eUSER_PASSWORD_NOT_AUTHORIZED,
				eXML_NOT_VALID,
				Invalid=-1
			}

		}
	}
}
