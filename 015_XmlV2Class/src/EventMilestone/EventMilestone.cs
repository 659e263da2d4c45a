using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.EventMilestone
{
	///<summary>A Schema simpleType used in the EventMilestone schema document</summary>
	public class StateType : Altova.Xml.TypeBase {
		///<summary>Returns Altova.Xml.Meta.SimpleType info</summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(EventMilestone_TypeInfo.binder.Types[EventMilestone_TypeInfo._altova_ti_altova_StateType]);
			}
		}
		
		/// <summary>Used internally for initialization</summary>
		/// <param name="init">Internal only</param>
		public StateType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {

		}
	}; // StateType

	
	///<summary>A Schema simpleType used in the EventMilestone schema document</summary>
	public class CompanyType : Altova.Xml.TypeBase {
		///<summary>Returns Altova.Xml.Meta.SimpleType info</summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(EventMilestone_TypeInfo.binder.Types[EventMilestone_TypeInfo._altova_ti_altova_CompanyType]);
			}
		}
		
		/// <summary>Used internally for initialization</summary>
		/// <param name="init">Internal only</param>
		public CompanyType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {

		}
	}; // CompanyType

	
	///<summary>A Schema simpleType used in the EventMilestone schema document</summary>
	public class CountryType : Altova.Xml.TypeBase {
		///<summary>Returns Altova.Xml.Meta.SimpleType info</summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(EventMilestone_TypeInfo.binder.Types[EventMilestone_TypeInfo._altova_ti_altova_CountryType]);
			}
		}
		
		/// <summary>Used internally for initialization</summary>
		/// <param name="init">Internal only</param>
		public CountryType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {

		}
	}; // CountryType

	
	///<summary>A Schema simpleType used in the EventMilestone schema document</summary>
	public class CreationDateType : Altova.Xml.TypeBase {
		///<summary>Returns Altova.Xml.Meta.SimpleType info</summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(EventMilestone_TypeInfo.binder.Types[EventMilestone_TypeInfo._altova_ti_altova_CreationDateType]);
			}
		}
		
		/// <summary>Used internally for initialization</summary>
		/// <param name="init">Internal only</param>
		public CreationDateType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {

		}
	}; // CreationDateType

	
	///<summary>A Schema simpleType used in the EventMilestone schema document</summary>
	public class TypeDocumentType : Altova.Xml.TypeBase {
		///<summary>Returns Altova.Xml.Meta.SimpleType info</summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(EventMilestone_TypeInfo.binder.Types[EventMilestone_TypeInfo._altova_ti_altova_TypeDocumentType]);
			}
		}
		
		/// <summary>Used internally for initialization</summary>
		/// <param name="init">Internal only</param>
		public TypeDocumentType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {

		}
	}; // TypeDocumentType

	
	///<summary>A Schema simpleType used in the EventMilestone schema document</summary>
	public class DescriptionType : Altova.Xml.TypeBase {
		///<summary>Returns Altova.Xml.Meta.SimpleType info</summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(EventMilestone_TypeInfo.binder.Types[EventMilestone_TypeInfo._altova_ti_altova_DescriptionType]);
			}
		}
		
		/// <summary>Used internally for initialization</summary>
		/// <param name="init">Internal only</param>
		public DescriptionType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {

		}
	}; // DescriptionType

	
	///<summary>A Schema simpleType used in the EventMilestone schema document</summary>
	public class eMailType : Altova.Xml.TypeBase {
		///<summary>Returns Altova.Xml.Meta.SimpleType info</summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(EventMilestone_TypeInfo.binder.Types[EventMilestone_TypeInfo._altova_ti_altova_eMailType]);
			}
		}
		
		/// <summary>Used internally for initialization</summary>
		/// <param name="init">Internal only</param>
		public eMailType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {

		}
	}; // eMailType

	
	///<summary>A Schema simpleType used in the EventMilestone schema document</summary>
	public class StatusType : Altova.Xml.TypeBase {
		///<summary>Returns Altova.Xml.Meta.SimpleType info</summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(EventMilestone_TypeInfo.binder.Types[EventMilestone_TypeInfo._altova_ti_altova_StatusType]);
			}
		}
		
		/// <summary>Used internally for initialization</summary>
		/// <param name="init">Internal only</param>
		public StatusType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {

		}
	}; // StatusType

	
	///<summary>A Schema simpleType used in the EventMilestone schema document</summary>
	public class AdvancedPercentageType : Altova.Xml.TypeBase {
		///<summary>Returns Altova.Xml.Meta.SimpleType info</summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(EventMilestone_TypeInfo.binder.Types[EventMilestone_TypeInfo._altova_ti_altova_AdvancedPercentageType]);
			}
		}
		
		/// <summary>Used internally for initialization</summary>
		/// <param name="init">Internal only</param>
		public AdvancedPercentageType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {

		}
	}; // AdvancedPercentageType

}; // XmlV2Class.EventMilestone namespace
