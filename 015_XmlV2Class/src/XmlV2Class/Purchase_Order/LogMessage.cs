using System.Xml;
using System.Xml.XPath;
using Altova.Xml;

namespace XmlV2Class.Purchase_Order
{
	public class LogMessage : TypeBase
	{

		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_LogMessage]);
			}
		}

		#region Constructors and Destructors
		public LogMessage(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
			

      }

		void instantiateMembers()
		{
		}

		#endregion // Constructors and Destructors


		#region Base methods
		#endregion // Base methods

		#region Enumeration
		public enum EnumValues
		{
			/// <summary>
			/// Fail
			/// </summary>
			eERROR,
			/// <summary>
			/// Success
			/// </summary>
			eOK,
			/// <summary>
			/// Not authorized
			/// </summary>
			eUSER_PASSWORD_NOT_AUTHORIZED,
			/// <summary>
			/// Not conform to the schema
			/// </summary>
			eXML_NOT_VALID,
			/// <summary>
			/// Invalid Enumeration Value
			/// </summary>
			Invalid = -1
		} // EnumValues
		#endregion // Enumeration
	}
}
