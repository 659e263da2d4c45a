/*
 * Wraps XML nodes of the Prepedimento schema in typed accessors.
 * CertificateOfOriginDetailReference exposes two attributes and a repeated child element, while
 * ChargeType and CompanyKind carry only a list of allowed values and schema metadata. Each wrapper
 * keeps the node given to its constructor. Each member object holds that owner plus a MemberInfo
 * taken from Prepedimento_TypeInfo.binder, and it reads or writes the owner's Node on every call,
 * so it caches no values. The constructor runs instantiateMembers, so the member fields are set
 * before any caller can reach them.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using System.Xml.Schema;
namespace XmlV2Class.Prepedimento
{
	public class CertificateOfOriginDetailReference : Altova.Xml.TypeBase
	{
		public CertificateOfOriginDetailReference(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				// A new metadata wrapper is built from the binder's type table on every read, so
				// two reads do not return the same object.
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CertificateOfOriginDetailReference]);
			}
		}
		
		private void instantiateMembers()
		{
			// All three accessors share this instance as owner, so they see any later changes made
			// to Node.
			Type2 = new MemberAttribute_Type2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CertificateOfOriginDetailReference_altova_Type2]);
			Reference = new MemberAttribute_Reference(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CertificateOfOriginDetailReference_altova_Reference]);
			CertificateOfOriginDetails = new MemberElement_CertificateOfOriginDetails(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CertificateOfOriginDetailReference_altova_CertificateOfOriginDetails]);
		}
		
		public void SetXsiType()
		{
			// The attribute goes in the XML Schema instance namespace with an unqualified type
			// name, which marks the element's type explicitly in the document.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("CertificateOfOriginDetailReference",""));
		}
		
		public MemberAttribute_Type2 Type2;
		
		public MemberAttribute_Reference Reference;
		
		public MemberElement_CertificateOfOriginDetails CertificateOfOriginDetails;
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				// Each read of Current wraps the inner node in a new object, so two reads give
				// distinct wrappers over the same node.
				get { return new CertificateOfOriginDetailReference((XmlNode)InnerCurrent); }
			}
		}
		
		public class MemberAttribute_Type2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				// The getter looks up the attribute through info on each call and converts it with
				// that member's type information.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public  void Remove()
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
			
			public TradeOperationType.EnumValues EnumerationValue
			{
				// Only indexes 0 and 1 are accepted, and the stored text is the schema facet
				// string at that index. For example, index 1 writes facets[1].stringValue, while
				// Invalid (-1) or any value of 2 or more throws IndexOutOfRangeException.
				set { int index = (int)value; if ((index >= 0) && (index < 2)) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[index].stringValue); else throw new IndexOutOfRangeException(); }
				// The current attribute text is matched against the facet range 0 to 2 and the
				// resulting index is cast back to the enum.
				get { return (TradeOperationType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 2); }
			}
			
		}
		
		public class MemberAttribute_Reference
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Reference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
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
			
			public  void Remove()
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
		/// Live view over the repeated child elements. Count, indexing and enumeration all query
		/// the owner's node at call time, so adding or removing children changes later results.
		/// </summary>
		public class MemberElement_CertificateOfOriginDetails : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_CertificateOfOriginDetails(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public int Count
			{
				get { return owner.CountElement(info); }
			}
			
			public bool Exists
			{
				// Exists is true when at least one matching child is present.
				get { return Count > 0; }
			}
			
			public CertificateOfOriginDetail this[int i]
			{
				get { return At(i); }
			}
			
			public CertificateOfOriginDetail At(int index)
			{
				// Each call wraps the node returned for this position in a new
				// CertificateOfOriginDetail.
				return new CertificateOfOriginDetail(owner.GetElementAt(info, index));
			}
			
			public CertificateOfOriginDetail First
			{
				get
				{
					return new CertificateOfOriginDetail(owner.GetElementFirst(info));
				}
			}
			
			public CertificateOfOriginDetail Last
			{
				get
				{
					return new CertificateOfOriginDetail(owner.GetElementLast(info));
				}
			}
			
			public CertificateOfOriginDetail Append()
			{
				// Append creates a new child element under the owner and returns a wrapper around
				// it.
				return new CertificateOfOriginDetail(owner.CreateElement(info));
			}
			
			
			public  void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public  void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			public IEnumerator GetEnumerator()
			{
				// Elements are gathered from the owner's node, and each one is wrapped as a
				// CertificateOfOriginDetail as enumeration proceeds.
				return new CertificateOfOriginDetail.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
	}
	public class ChargeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each member takes its position, from eAIR = 0 to eFCR = 19. Invalid is -1, so it can
		/// never equal a position.
		/// </summary>
		public enum EnumValues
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
		
		public ChargeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ChargeType]);
			}
		}
		
		/// <summary>
		/// This type has no attribute or element members, so nothing is set up here.
		/// </summary>
		private void instantiateMembers()
		{
		}
		
	}
	public class CompanyKind : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The positions run from ePRODUCER = 0 to eTRADER_PRODUCER = 3, and Invalid stays at -1.
		/// </summary>
		public enum EnumValues
		{
			ePRODUCER,
			eSERVICES,
			eTRADER,
			eTRADER_PRODUCER,
			Invalid = -1
		}
		
		public CompanyKind(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CompanyKind]);
			}
		}
		
		private void instantiateMembers()
		{
		}
		
	}
}
