/*
 * Wraps XML nodes from a certificate-of-origin schema in typed objects built on
 * Altova.Xml.TypeBase. Every class's constructor hands its XmlNode to the base class, then runs
 * instantiateMembers. Each class's StaticInfo builds a fresh metadata object from the shared
 * CertificateOfOriginDetail_TypeInfo.binder.Types table, picked by a fixed index. The simple types
 * expose an EnumValues set and have no members to wrap. Description adds two attribute wrappers
 * that read and write through its Node, plus an enumerator that turns raw nodes into Description
 * objects.
 */
using System;
using System.Collections.Generic;




namespace XmlV2Class.CertificateOfOriginDetail
{
	public class ChargeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Values number from zero in declaration order, so eAIR is 0 and eFCR is 19; Invalid is
		/// set to -1 to keep it outside that range, and inserting or reordering entries shifts
		/// every later number.
		/// </summary>
		public enum EnumValues : int
		{
			eAIR,
			eBLK,
			eBBK,
			eLSE2,
			eULD,
			eLQD,
			eMAI,
			eOBC,
			eUNA,
			eOTH,
			eCHA,
			eFTL,
			eLTL,
			eFER,
			eCON,
			eCOM,
			eFCL,
			eLCL,
			eCLR,
			eFCR,
			Invalid = -1
		}

		/// <summary>
		/// The new modifier hides the base StaticInfo, so a caller holding a TypeBase reference
		/// gets the base property instead; each call constructs a new SimpleType rather than
		/// returning a cached one.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail.CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail.CertificateOfOriginDetail_TypeInfo._altova_ti_altova_ChargeType]); }
		}
		#region Constructors and helpers

		/// <summary>
		/// The base constructor runs first, so the node is in place before instantiateMembers runs.
		/// </summary>
		public ChargeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		/// <summary>
		/// Empty because this simple type has no attribute or element members to wrap.
		/// </summary>
		private void instantiateMembers()
		{

		}
		#endregion // Constructors and helpers

	}

	public class CompanyKind : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ePRODUCER is 0 and eTRADER_PRODUCER is 3, with Invalid at -1.
		/// </summary>
		public enum EnumValues : int
		{
			ePRODUCER,
			eSERVICES,
			eTRADER,
			eTRADER_PRODUCER,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail.CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail.CertificateOfOriginDetail_TypeInfo._altova_ti_altova_CompanyKind]); }
		}
		#region Constructors and helpers

		public CompanyKind(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}
		#endregion // Constructors and helpers

	}

	public class CostMethod : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Only two real values exist, eNC as 0 and eNO as 1.
		/// </summary>
		public enum EnumValues : int
		{
			eNC,
			eNO,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail.CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail.CertificateOfOriginDetail_TypeInfo._altova_ti_altova_CostMethod]); }
		}
		#region Constructors and helpers

		public CostMethod(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}
		#endregion // Constructors and helpers

	}

	public class CostType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ePER is 0 and eFLAT is 1, with Invalid at -1.
		/// </summary>
		public enum EnumValues : int
		{
			ePER,
			eFLAT,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail.CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail.CertificateOfOriginDetail_TypeInfo._altova_ti_altova_CostType]); }
		}
		#region Constructors and helpers

		public CostType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}
		#endregion // Constructors and helpers

	}

	public class CriteriaPreferential : Altova.Xml.TypeBase
	{
		/// <summary>
		/// eA through eG map to 0 through 6.
		/// </summary>
		public enum EnumValues : int
		{
			eA,
			eB,
			eC,
			eD,
			eE,
			eF,
			eG,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail.CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail.CertificateOfOriginDetail_TypeInfo._altova_ti_altova_CriteriaPreferential]); }
		}
		#region Constructors and helpers

		public CriteriaPreferential(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}
		#endregion // Constructors and helpers

	}

	public class Description : Altova.Xml.TypeBase
	{

		#region MemberInfo accessor properties

		/// <summary>
		/// These public fields stay null until instantiateMembers assigns them during construction,
		/// so they are usable once the constructor returns.
		/// </summary>
		public Description.MemberAttribute_DisplayDescription DisplayDescription;
		public Description.MemberAttribute_Culture Culture;
		#endregion // MemberInfo accessor properties


		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginDetail.CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail.CertificateOfOriginDetail_TypeInfo._altova_ti_altova_Description]); }
		}
		#region Constructors and helpers

		public Description(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		/// <summary>
		/// Each wrapper receives this object as its owner and its own MemberInfo from
		/// binder.Members, so reads and writes target this instance's Node.
		/// </summary>
		private void instantiateMembers()
		{
			// Create wrapper classes for attribute members
			DisplayDescription = new MemberAttribute_DisplayDescription(this, CertificateOfOriginDetail.CertificateOfOriginDetail_TypeInfo.binder.Members[CertificateOfOriginDetail.CertificateOfOriginDetail_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
			Culture = new MemberAttribute_Culture(this, CertificateOfOriginDetail.CertificateOfOriginDetail_TypeInfo.binder.Members[CertificateOfOriginDetail.CertificateOfOriginDetail_TypeInfo._altova_mi_altova_Description_altova_Culture]);
		}
		#endregion // Constructors and helpers

		/// <summary>
		/// Writes an xsi:type attribute whose qualified name is Description with an empty
		/// namespace, marking the element's type explicitly in the XML.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Description", ""));
		}

		/// <summary>
		/// Current builds a new Description on every read, so two reads of the same position give
		/// distinct wrapper objects over the same node; if the inner item is not an XmlNode, the
		/// cast throws InvalidCastException.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

			public override object Current
			{
				get
				{
					return new Description((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

		#region Attribute wrapper classes

		/// <summary>
		/// Holds no value itself; every access goes back to the owner's current Node, so the
		/// wrapper reflects changes made elsewhere to that node.
		/// </summary>
		public class MemberAttribute_DisplayDescription
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DisplayDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					// The getter finds the attribute on the owner's node, then converts it to a
					// string using the member's type information.
					System.Xml.XmlNode node = Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info);
					return Altova.Xml.XmlTreeOperations.CastToString(node, info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			/// <summary>
			/// Reports presence through the owner's GetAttribute, independent of the Value getter
			/// path.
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
			/// Returns run-time type information about the attribute wrapped by this object.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		/// <summary>
		/// Same shape as MemberAttribute_DisplayDescription; only the MemberInfo it is given
		/// differs, and that picks the attribute.
		/// </summary>
		public class MemberAttribute_Culture
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Culture(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					// Looks up this wrapper's attribute on the owner's node and converts it with
					// the same member information used for writing.
					System.Xml.XmlNode node = Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info);
					return Altova.Xml.XmlTreeOperations.CastToString(node, info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			/// <summary>
			/// Returns run-time type information about the attribute wrapped by this object.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion // Attribute wrapper classes

	}

	public class DocumentType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ePQU is 0 and eSER is 15; all sixteen entries are numbered by position.
		/// </summary>
		public enum EnumValues : int
		{
			ePQU,
			eLPO,
			ePOR,
			ePRE,
			eMMI,
			ePIN,
			eTDO,
			eCRE,
			eYRE,
			eWRE,
			eLBI,
			eGALDARIO,
			eCOR,
			eSOR,
			eSEI,
			eSER,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginDetail.CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail.CertificateOfOriginDetail_TypeInfo._altova_ti_altova_DocumentType]); }
		}
		#region Constructors and helpers

		public DocumentType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}
		#endregion // Constructors and helpers

	}
}
