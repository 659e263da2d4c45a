// Some generated Yard_Reception_Item files name their TypeInfo class under Altova.TypeInfo.Yard_Reception_Item:
// that name reaches the schema's own XmlV2Class.Yard_Reception_Item.Yard_Reception_Item_TypeInfo (static members are inherited).
namespace Altova.TypeInfo.Yard_Reception_Item
{
	public class Yard_Reception_Item_TypeInfo : XmlV2Class.Yard_Reception_Item.Yard_Reception_Item_TypeInfo { }
}
