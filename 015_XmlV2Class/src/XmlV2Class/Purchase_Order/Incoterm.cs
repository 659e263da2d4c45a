using System.Xml;
using System.Xml.XPath;
using Altova.Xml;

namespace XmlV2Class.Purchase_Order
{
	public class Incoterm : TypeBase
	{

		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_Incoterm]);
			}
		}

		#region Constructors and Destructors
		public Incoterm(System.Xml.XmlNode init) : base(init)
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
			/// Cost and Freight
			/// </summary>
			eCFR,
			/// <summary>
			/// Cost, Insurance and Freight
			/// </summary>
			eCIF,
			/// <summary>
			/// Carriage and Insurance paid to
			/// </summary>
			eCIP,
			/// <summary>
			/// Freight Collect
			/// </summary>
			eCOL,
			/// <summary>
			/// Freight Carriage paid to
			/// </summary>
			eCPT,
			/// <summary>
			/// Delivered at Frontier
			/// </summary>
			eDAF,
			/// <summary>
			/// Delivered At Place
			/// </summary>
			eDAP,
			/// <summary>
			/// Delivered at Terminal
			/// </summary>
			eDAT,
			/// <summary>
			/// Delivered Duty paid
			/// </summary>
			eDDP,
			/// <summary>
			/// Delivered Duty unpaid
			/// </summary>
			eDDU,
			/// <summary>
			/// Delivered EX quay (duty paid)
			/// </summary>
			eDEQ,
			/// <summary>
			/// Delivered EX Ship
			/// </summary>
			eDES,
			/// <summary>
			/// Ex Works
			/// </summary>
			eEXW,
			/// <summary>
			/// Free Alongside Ship
			/// </summary>
			eFAS,
			/// <summary>
			/// Free carrier
			/// </summary>
			eFCA,
			/// <summary>
			/// Free on Board
			/// </summary>
			eFOB,
			/// <summary>
			/// Not Applicable
			/// </summary>
			eN_A,
			/// <summary>
			/// Prepaid and Add
			/// </summary>
			ePPA,
			/// <summary>
			/// Prepaid
			/// </summary>
			ePPD,
			/// <summary>
			/// Invalid Enumeration Value
			/// </summary>
			Invalid = -1
		} // EnumValues
		#endregion // Enumeration
	}
}
