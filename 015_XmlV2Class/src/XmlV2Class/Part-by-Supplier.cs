/*
 * Wraps two XML schema simple types, a service classification and a service type, around an
 * XmlNode through TypeBase. Each type reads its schema metadata from its entry in the shared
 * binder's type table and lists its allowed values as an enum.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using Altova.Types;
using Altova.Xml;
namespace XmlV2Class.Part_by_Supplier
{
	#region ServiceClassification Class
 
	public class ServiceClassification : Altova.Xml.TypeBase {
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Each read builds a fresh SimpleType wrapper around this type's binder entry.
				return  new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}
        public ServiceClassification(System.Xml.XmlNode init) : 
                base(init)
        {
            this.instantiateMembers();
        }
		#region Elements
		private void instantiateMembers() {
		}
		public enum EnumValues
		{
			eTAXES,
			eFEES,
			eOTHER,
			/// <summary>
			/// Invalid is pinned to -1, apart from the real values, which count up from 0 (eTAXES
			/// 0, eFEES 1, eOTHER 2).
			/// </summary>
			Invalid = -1,
		}
 
	
		#endregion //Elements
	
	}; //ServiceClassification
 
	#endregion //ServiceClassification Class
	#region ServiceType Class
 
	public class ServiceType : Altova.Xml.TypeBase {
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return  new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}
        public ServiceType(System.Xml.XmlNode init) : 
                base(init)
        {
            this.instantiateMembers();
        }
		#region Elements
		private void instantiateMembers() {
		}
		public enum EnumValues
		{
			eTRANSPORT,
			eCUSTOMS,
			eSTORAGE,
			eINSURANCE,
			eFINANCIAL,
			eOTHER,
			/// <summary>
			/// Here eTRANSPORT is 0 and eOTHER is 5, while Invalid stays -1.
			/// </summary>
			Invalid = -1,
		}
 
	
		#endregion //Elements
	
	}; //ServiceType
 
	#endregion //ServiceType Class
}; //XmlV2Class.Part_by_Supplier
