/*
 * Wraps six simple types of the sales invoice XML schema, each as an Altova TypeBase subclass
 * built over an XmlNode. Each class exposes an EnumValues enum listing its allowed values plus
 * Invalid. Each also has a StaticInfo property that looks up metadata in the shared
 * Sales_Invoice_TypeInfo binder by that class's own index constant. Every constructor hands the
 * node to the base class, then calls an empty instantiateMembers.
 */
namespace XmlV2Class.Sales_Invoice {
	using System.Xml;
	using System.Xml.Schema;
	using Altova.Xml;


	// Simple type NotificationType
	public class NotificationType : Altova.Xml.TypeBase {
		/// <summary>
		/// Members are numbered by declaration order, so eEXCEPTION through eMESSAGE are 0 to 3.
		/// Reordering them changes those numbers. Invalid is pinned to -1 so it cannot collide with
		/// a real value.
		/// </summary>
		public enum EnumValues {
			eEXCEPTION, 
			eTRANSACTION, 
			eINVITATION, 
			eMESSAGE, 
			Invalid = -1
	}

		/// <summary>
		/// The new modifier hides the base StaticInfo. Each get builds a fresh SimpleType from
		/// binder.Types at this type's index rather than caching one.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_NotificationType]);
			}
		}


      /// <summary>
      /// The base constructor runs with the node before instantiateMembers is called.
      /// </summary>
      public NotificationType(System.Xml.XmlNode init) : base(init)  {
         instantiateMembers();
      }


      /// <summary>
      /// The body is empty, so construction adds nothing beyond the base constructor.
      /// </summary>
      private void instantiateMembers() {

      }


	}




	// Simple type OperationType
	public class OperationType : Altova.Xml.TypeBase {
		/// <summary>
		/// Here the five values are numbered 0 to 4.
		/// </summary>
		public enum EnumValues {
			eI, 
			eE, 
			eVN, 
			eCN, 
			eCU, 
			Invalid = -1
	}

		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_OperationType]);
			}
		}


      public OperationType(System.Xml.XmlNode init) : base(init)  {
         instantiateMembers();
      }


      private void instantiateMembers() {

      }


	}




	// Simple type OrderClassification
	public class OrderClassification : Altova.Xml.TypeBase {
		/// <summary>
		/// eM is 0 and eS is 1.
		/// </summary>
		public enum EnumValues {
			eM, 
			eS, 
			Invalid = -1
	}

		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_OrderClassification]);
			}
		}


      public OrderClassification(System.Xml.XmlNode init) : base(init)  {
         instantiateMembers();
      }


      private void instantiateMembers() {

      }


	}




	// Simple type OrderType
	public class OrderType : Altova.Xml.TypeBase {
		/// <summary>
		/// eOPEN is 0 and eCLOSED is 1.
		/// </summary>
		public enum EnumValues {
			eOPEN, 
			eCLOSED, 
			Invalid = -1
	}

		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_OrderType]);
			}
		}


      public OrderType(System.Xml.XmlNode init) : base(init)  {
         instantiateMembers();
      }


      private void instantiateMembers() {

      }


	}




	// Simple type OtherInstances
	public class OtherInstances : Altova.Xml.TypeBase {
		/// <summary>
		/// eN_A sits at index 4, after the four other values.
		/// </summary>
		public enum EnumValues {
			eACU, 
			eDMI, 
			eFGM, 
			eIM, 
			eN_A, 
			Invalid = -1
	}

		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_OtherInstances]);
			}
		}


      public OtherInstances(System.Xml.XmlNode init) : base(init)  {
         instantiateMembers();
      }


      private void instantiateMembers() {

      }


	}




	// Simple type OwnType
	public class OwnType : Altova.Xml.TypeBase {
		/// <summary>
		/// eOWN is 0 and eTHIRD_PARTIES is 1.
		/// </summary>
		public enum EnumValues {
			eOWN, 
			eTHIRD_PARTIES, 
			Invalid = -1
	}

		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_OwnType]);
			}
		}


      public OwnType(System.Xml.XmlNode init) : base(init)  {
         instantiateMembers();
      }


      private void instantiateMembers() {

      }


	}



} // end namespace XmlV2Class.Sales_Invoice
