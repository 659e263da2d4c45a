/*
 * Wraps an XML node as a simple type; apart from the constructor it only reports schema metadata.
 */
namespace XmlV2Class
{
	using System.Xml;
	using Altova.Xml;
	using Altova.Types;
	namespace Sales_Invoice_Service_Item
	{
		#region PUMQuantityType2

		public class PUMQuantityType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a new SimpleType from binder.Types on every read.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_PUMQuantityType2]);
				}
			}



			public PUMQuantityType2(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}


		}

		#endregion PUMQuantityType2
	}
}
