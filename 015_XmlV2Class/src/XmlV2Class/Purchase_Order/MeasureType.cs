using System.Xml;
using System.Xml.XPath;
using Altova.Xml;

namespace XmlV2Class.Purchase_Order
{
	public class MeasureType : TypeBase
	{

		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_MeasureType]);
			}
		}

		#region Constructors and Destructors
		public MeasureType(System.Xml.XmlNode init) : base(init)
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
			/// Distance
			/// </summary>
			eDISTANCE,
			/// <summary>
			/// Weight
			/// </summary>
			eWEIGHT,
			/// <summary>
			/// Volume
			/// </summary>
			eVOLUME,
			/// <summary>
			/// Others
			/// </summary>
			eOTHERS,
			/// <summary>
			/// Length
			/// </summary>
			eLENGTH,
			/// <summary>
			/// Time
			/// </summary>
			eTIME,
			/// <summary>
			/// Capacity
			/// </summary>
			eCAPACITY,
			/// <summary>
			/// Surface
			/// </summary>
			eSURFACE,
			/// <summary>
			/// Full Equipment
			/// </summary>
			eFULL_EQUIPMENT,
			/// <summary>
			/// Charter
			/// </summary>
			eCHARTER,
			/// <summary>
			/// Invalid Enumeration Value
			/// </summary>
			Invalid = -1
		} // EnumValues
		#endregion // Enumeration
	}
}
