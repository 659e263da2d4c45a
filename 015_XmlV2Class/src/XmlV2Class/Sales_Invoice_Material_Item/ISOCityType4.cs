namespace XmlV2Class.Sales_Invoice_Material_Item
{
	using System.Xml;
	using System.Xml.Schema;
	using Altova.Types;
	using Altova.Xml;
	/// <summary>A class representing an XML simpleType element of type ISOCityType4.</summary>
	public class ISOCityType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_ISOCityType4]);
			}
		}
	#region Constructors

		/// <summary>Initializes a new instance of the class by binding to an existing XML element.</summary>
		public ISOCityType4(System.Xml.XmlNode init) : base(init) 
        {
            instantiateMembers();
        }


	#endregion // Constructors
        private void instantiateMembers()
        {
        }

		
	}
}
