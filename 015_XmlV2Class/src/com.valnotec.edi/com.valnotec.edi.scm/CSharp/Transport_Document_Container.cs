#pragma warning ( disable: 1591 )

namespace XmlV2Class
{
namespace Transport_Document_Container
{

	/// <summary>
	/// <para>C# class for global element <c>EventType</c></para>
	/// </summary>
	public class EventType : Altova.Xml.TypeBase {
	
		static public Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(
					Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_EventType]);
			}
		}

		#region Constructors and destructors
	
		/// <summary>
		/// Create a new global element object.
		/// </summary>
		/// <param name="init">
		/// <para>Initializer used to configure the base node</para>
		/// <list>
		/// <item><description>XmlDocument -- create a new root object that can serve as a document root</description></item>
		/// <item><description>XmlElement -- wrap the given element</description></item>
		/// <item><description>SchemaElement -- wrap the element contained in the given schema element object</description></item>
		/// </list>
		/// </param>
		public EventType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		#endregion
		#region Static methods and properties

		#endregion
		#region Element accessors

			
		private void instantiateMembers() {

		}
		#endregion
		#region Attribute accessors


			#region Attribute Values
			public enum EnumValues {
				/// <summary>
				/// Enumeration value &quot;eDaily&quot;.
				/// </summary>
				@eDaily,
				/// <summary>
				/// Enumeration value &quot;eWeekly&quot;.
				/// </summary>
				@eWeekly,
				/// <summary>
				/// Enumeration value &quot;eMonthly&quot;.
				/// </summary>
				@eMonthly,
				/// <summary>
				/// Error result when the attribute does not contain a valid enum value; get-operations might return <c>Invalid</c>
				/// </summary>
				Invalid = -1}	// EnumValues
			#endregion Attribute Values

		#endregion
		#region Methods
		#endregion

	
		#region Nested types
		#endregion
	}	// EventType


	/// <summary>
	/// <para>C# class for global element <c>Incoterm</c></para>
	/// </summary>
	public class Incoterm : Altova.Xml.TypeBase {
	
		static public Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(
					Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_Incoterm]);
			}
		}

		#region Constructors and destructors
	
		/// <summary>
		/// Create a new global element object.
		/// </summary>
		/// <param name="init">
		/// <para>Initializer used to configure the base node</para>
		/// <list>
		/// <item><description>XmlDocument -- create a new root object that can serve as a document root</description></item>
		/// <item><description>XmlElement -- wrap the given element</description></item>
		/// <item><description>SchemaElement -- wrap the element contained in the given schema element object</description></item>
		/// </list>
		/// </param>
		public Incoterm(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		#endregion
		#region Static methods and properties

		#endregion
		#region Element accessors

			
		private void instantiateMembers() {

		}
		#endregion
		#region Attribute accessors


			#region Attribute Values
			public enum EnumValues {
				/// <summary>
				/// Enumeration value &quot;eCFR&quot;.
				/// </summary>
				@eCFR,
				/// <summary>
				/// Enumeration value &quot;eCIF&quot;.
				/// </summary>
				@eCIF,
				/// <summary>
				/// Enumeration value &quot;eCIP&quot;.
				/// </summary>
				@eCIP,
				/// <summary>
				/// Enumeration value &quot;eCOL&quot;.
				/// </summary>
				@eCOL,
				/// <summary>
				/// Enumeration value &quot;eCPT&quot;.
				/// </summary>
				@eCPT,
				/// <summary>
				/// Enumeration value &quot;eDAF&quot;.
				/// </summary>
				@eDAF,
				/// <summary>
				/// Enumeration value &quot;eDAP&quot;.
				/// </summary>
				@eDAP,
				/// <summary>
				/// Enumeration value &quot;eDAT&quot;.
				/// </summary>
				@eDAT,
				/// <summary>
				/// Enumeration value &quot;eDDP&quot;.
				/// </summary>
				@eDDP,
				/// <summary>
				/// Enumeration value &quot;eDDU&quot;.
				/// </summary>
				@eDDU,
				/// <summary>
				/// Enumeration value &quot;eDEQ&quot;.
				/// </summary>
				@eDEQ,
				/// <summary>
				/// Enumeration value &quot;eDES&quot;.
				/// </summary>
				@eDES,
				/// <summary>
				/// Enumeration value &quot;eEXW&quot;.
				/// </summary>
				@eEXW,
				/// <summary>
				/// Enumeration value &quot;eFAS&quot;.
				/// </summary>
				@eFAS,
				/// <summary>
				/// Enumeration value &quot;eFCA&quot;.
				/// </summary>
				@eFCA,
				/// <summary>
				/// Enumeration value &quot;eFOB&quot;.
				/// </summary>
				@eFOB,
				/// <summary>
				/// Enumeration value &quot;eN/A&quot;.
				/// </summary>
				@eN_A,
				/// <summary>
				/// Enumeration value &quot;ePPA&quot;.
				/// </summary>
				@ePPA,
				/// <summary>
				/// Enumeration value &quot;ePPD&quot;.
				/// </summary>
				@ePPD,
				/// <summary>
				/// Error result when the attribute does not contain a valid enum value; get-operations might return <c>Invalid</c>
				/// </summary>
				Invalid = -1}	// EnumValues
			#endregion Attribute Values

		#endregion
		#region Methods
		#endregion

	
		#region Nested types
		#endregion
	}	// Incoterm


	/// <summary>
	/// <para>C# class for global element <c>InvoiceAuthorizationStatus</c></para>
	/// </summary>
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase {
	
		static public Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(
					Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
			}
		}

		#region Constructors and destructors
	
		/// <summary>
		/// Create a new global element object.
		/// </summary>
		/// <param name="init">
		/// <para>Initializer used to configure the base node</para>
		/// <list>
		/// <item><description>XmlDocument -- create a new root object that can serve as a document root</description></item>
		/// <item><description>XmlElement -- wrap the given element</description></item>
		/// <item><description>SchemaElement -- wrap the element contained in the given schema element object</description></item>
		/// </list>
		/// </param>
		public InvoiceAuthorizationStatus(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		#endregion
		#region Static methods and properties

		#endregion
		#region Element accessors

			
		private void instantiateMembers() {

		}
		#endregion
		#region Attribute accessors


			#region Attribute Values
			public enum EnumValues {
				/// <summary>
				/// Enumeration value &quot;eAUTHORIZED&quot;.
				/// </summary>
				@eAUTHORIZED,
				/// <summary>
				/// Enumeration value &quot;eREJECTED&quot;.
				/// </summary>
				@eREJECTED,
				/// <summary>
				/// Enumeration value &quot;ePENDING&quot;.
				/// </summary>
				@ePENDING,
				/// <summary>
				/// Error result when the attribute does not contain a valid enum value; get-operations might return <c>Invalid</c>
				/// </summary>
				Invalid = -1}	// EnumValues
			#endregion Attribute Values

		#endregion
		#region Methods
		#endregion

	
		#region Nested types
		#endregion
	}	// InvoiceAuthorizationStatus


	/// <summary>
	/// <para>C# class for global element <c>InvoiceStatus</c></para>
	/// </summary>
	public class InvoiceStatus : Altova.Xml.TypeBase {
	
		static public Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(
					Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_InvoiceStatus]);
			}
		}

		#region Constructors and destructors
	
		/// <summary>
		/// Create a new global element object.
		/// </summary>
		/// <param name="init">
		/// <para>Initializer used to configure the base node</para>
		/// <list>
		/// <item><description>XmlDocument -- create a new root object that can serve as a document root</description></item>
		/// <item><description>XmlElement -- wrap the given element</description></item>
		/// <item><description>SchemaElement -- wrap the element contained in the given schema element object</description></item>
		/// </list>
		/// </param>
		public InvoiceStatus(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		#endregion
		#region Static methods and properties

		#endregion
		#region Element accessors

			
		private void instantiateMembers() {

		}
		#endregion
		#region Attribute accessors


			#region Attribute Values
			public enum EnumValues {
				/// <summary>
				/// Enumeration value &quot;eACTIVE&quot;.
				/// </summary>
				@eACTIVE,
				/// <summary>
				/// Enumeration value &quot;eCLOSED&quot;.
				/// </summary>
				@eCLOSED,
				/// <summary>
				/// Enumeration value &quot;eCANCELED&quot;.
				/// </summary>
				@eCANCELED,
				/// <summary>
				/// Error result when the attribute does not contain a valid enum value; get-operations might return <c>Invalid</c>
				/// </summary>
				Invalid = -1}	// EnumValues
			#endregion Attribute Values

		#endregion
		#region Methods
		#endregion

	
		#region Nested types
		#endregion
	}	// InvoiceStatus


	/// <summary>
	/// <para>C# class for global element <c>InvoiceType</c></para>
	/// </summary>
	public class InvoiceType : Altova.Xml.TypeBase {
	
		static public Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(
					Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_InvoiceType]);
			}
		}

		#region Constructors and destructors
	
		/// <summary>
		/// Create a new global element object.
		/// </summary>
		/// <param name="init">
		/// <para>Initializer used to configure the base node</para>
		/// <list>
		/// <item><description>XmlDocument -- create a new root object that can serve as a document root</description></item>
		/// <item><description>XmlElement -- wrap the given element</description></item>
		/// <item><description>SchemaElement -- wrap the element contained in the given schema element object</description></item>
		/// </list>
		/// </param>
		public InvoiceType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		#endregion
		#region Static methods and properties

		#endregion
		#region Element accessors

			
		private void instantiateMembers() {

		}
		#endregion
		#region Attribute accessors


			#region Attribute Values
			public enum EnumValues {
				/// <summary>
				/// Enumeration value &quot;eINVOICE&quot;.
				/// </summary>
				@eINVOICE,
				/// <summary>
				/// Enumeration value &quot;eSCM_INVOICE&quot;.
				/// </summary>
				@eSCM_INVOICE,
				/// <summary>
				/// Enumeration value &quot;eDEBIT_MEMO&quot;.
				/// </summary>
				@eDEBIT_MEMO,
				/// <summary>
				/// Enumeration value &quot;eCREDIT_MEMO&quot;.
				/// </summary>
				@eCREDIT_MEMO,
				/// <summary>
				/// Enumeration value &quot;ePROFORMA&quot;.
				/// </summary>
				@ePROFORMA,
				/// <summary>
				/// Enumeration value &quot;ePARTIAL_DELIVERY&quot;.
				/// </summary>
				@ePARTIAL_DELIVERY,
				/// <summary>
				/// Enumeration value &quot;eVIRTUAL_TRANSFERENCE&quot;.
				/// </summary>
				@eVIRTUAL_TRANSFERENCE,
				/// <summary>
				/// Enumeration value &quot;eREWORK&quot;.
				/// </summary>
				@eREWORK,
				/// <summary>
				/// Error result when the attribute does not contain a valid enum value; get-operations might return <c>Invalid</c>
				/// </summary>
				Invalid = -1}	// EnumValues
			#endregion Attribute Values

		#endregion
		#region Methods
		#endregion

	
		#region Nested types
		#endregion
	}	// InvoiceType


	/// <summary>
	/// <para>C# class for global element <c>ItemType</c></para>
	/// </summary>
	public class ItemType : Altova.Xml.TypeBase {
	
		static public Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(
					Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_ItemType]);
			}
		}

		#region Constructors and destructors
	
		/// <summary>
		/// Create a new global element object.
		/// </summary>
		/// <param name="init">
		/// <para>Initializer used to configure the base node</para>
		/// <list>
		/// <item><description>XmlDocument -- create a new root object that can serve as a document root</description></item>
		/// <item><description>XmlElement -- wrap the given element</description></item>
		/// <item><description>SchemaElement -- wrap the element contained in the given schema element object</description></item>
		/// </list>
		/// </param>
		public ItemType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		#endregion
		#region Static methods and properties

		#endregion
		#region Element accessors

			
		private void instantiateMembers() {

		}
		#endregion
		#region Attribute accessors


			#region Attribute Values
			public enum EnumValues {
				/// <summary>
				/// Enumeration value &quot;eP&quot;.
				/// </summary>
				@eP,
				/// <summary>
				/// Enumeration value &quot;eM&quot;.
				/// </summary>
				@eM,
				/// <summary>
				/// Error result when the attribute does not contain a valid enum value; get-operations might return <c>Invalid</c>
				/// </summary>
				Invalid = -1}	// EnumValues
			#endregion Attribute Values

		#endregion
		#region Methods
		#endregion

	
		#region Nested types
		#endregion
	}	// ItemType	
}	// namespace Transport_Document_Container
}	// namespace XmlV2Class
