/*
 * Declares a partial class with a public parameterless constructor that does nothing.
 */
namespace XmlV2Class.Transport_Document_Container
{
    public partial class Transport_Document_Container_TypeInfo
    {
        public Transport_Document_Container_TypeInfo()
        {

        }
    }

}
