namespace XmlV2Class.Location
{
    public partial class Location_TypeInfo
    {
    }
}
