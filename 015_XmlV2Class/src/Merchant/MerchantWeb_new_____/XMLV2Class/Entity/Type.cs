/*
 * Gives the partial Entity_TypeInfo class a public parameterless constructor that performs no
 * work.
 */
namespace XmlV2Class.Entity
{
    public partial class Entity_TypeInfo
    {
        public Entity_TypeInfo()
        {
        }
    }
}
