/*
 * Declares part of a partial class whose only member is an empty parameterless constructor.
 */
namespace XmlV2Class.Logistic_Route {
    
    
    public partial class Logistic_Route_TypeInfo {
        
        public Logistic_Route_TypeInfo() {
        }
    }
}
