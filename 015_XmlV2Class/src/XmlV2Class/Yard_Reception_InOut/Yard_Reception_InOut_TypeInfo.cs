/*
 * Declares a partial class whose public parameterless constructor does nothing beyond calling
 * base().
 */
namespace XmlV2Class.Yard_Reception_InOut  {
    public partial class Yard_Reception_InOut_TypeInfo  {
        public Yard_Reception_InOut_TypeInfo() : base() {
        }
    }
}
