using System.Xml;
using System.Xml.XPath;
using Altova.Xml;

namespace XmlV2Class.Purchase_Order
{
	public class LocationType : TypeBase
	{

		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_LocationType]);
			}
		}

		#region Constructors and Destructors
		public LocationType(System.Xml.XmlNode init) : base(init)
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
			/// Forwarder
			/// </summary>
			eFOR,
			/// <summary>
			/// Common
			/// </summary>
			eCOM,
			/// <summary>
			/// Warehouse
			/// </summary>
			eWDC,
			/// <summary>
			/// Cabaneira
			/// </summary>
			eCBW,
			/// <summary>
			/// Mixed
			/// </summary>
			eMIX,
			/// <summary>
			/// Terminal
			/// </summary>
			eTCL,
			/// <summary>
			/// Client
			/// </summary>
			eCLI,
			/// <summary>
			/// Supplier
			/// </summary>
			eSUP,
			/// <summary>
			/// Customer
			/// </summary>
			eCUS,
			/// <summary>
			/// Invalid Enumeration Value
			/// </summary>
			Invalid = -1
		} // EnumValues
		#endregion // Enumeration
	}
}
