/*
 * Wraps XML nodes as two enumerated simple types, each fetching its schema type description from a
 * shared binder table and listing allowed values with an Invalid sentinel.
 */
using System;
using System.Xml;
using Altova.Xml;
namespace XmlV2Class
{
namespace GoodsTransferProof
{
	public class ServiceClassification : Altova.Xml.TypeBase
	{
		public  static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				// Builds a new SimpleType on every access from the binder entry at this type's
				// index.
				return new Altova.Xml.Meta.SimpleType( GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}
		public ServiceClassification(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#region Constructors and member variable declarations
		private void instantiateMembers() {
		}
		#endregion // Constructors
		#region Enumerated Type Methods
		public enum EnumValues {
			eTAXES,
			eFEES,
			eOTHER,
			/// <summary>
			/// Invalid is -1 so it stays clear of the listed values, which count from 0 (eTAXES 0,
			/// eOTHER 2).
			/// </summary>
			Invalid= -1,
		};
		#endregion // Enumerated Type Methods
	}

	public class ServiceType : Altova.Xml.TypeBase
	{
		public  static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType( GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}
		public ServiceType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#region Constructors and member variable declarations
		private void instantiateMembers() {
		}
		#endregion // Constructors
		#region Enumerated Type Methods
		public enum EnumValues {
			eTRANSPORT,
			eCUSTOMS,
			eSTORAGE,
			eINSURANCE,
			eFINANCIAL,
			eOTHER,
			/// <summary>
			/// Here eTRANSPORT is 0 through eOTHER at 5.
			/// </summary>
			Invalid= -1,
		};
		#endregion // Enumerated Type Methods
	}
}
}
