namespace XmlV2Class.Transport_Document {
  public partial class Transport_Document_TypeInfo {
  }
}
