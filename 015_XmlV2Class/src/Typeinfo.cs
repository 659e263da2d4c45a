using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.GoodsTransferProof
{
    #pragma warning disable 1591

    /// <summary>
    /// Class represention schema type PackageUseType
    /// </summary>
    public class PackageUseType : Altova.Xml.TypeBase
    {
        public enum EnumValues {
            eREUSABLE = 0,
            eDISPOSABLE = 1,
            Invalid = -1
        };


        static public Altova.Xml.Meta.SimpleType StaticInfo
        {
            get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_PackageUseType]); }
        }

        /// <summary>
        /// Creation and initialization of member variables (sub-elements and attributes)
        /// </summary>
        private void instantiateMembers()
        {
        }

        /// <summary>
        /// Init constructor from XmlNode. This is used internally.
        /// </summary>
        public PackageUseType(System.Xml.XmlNode init) : base(init)
        {
            instantiateMembers();
        }
    }

    #pragma warning restore 1591
}
