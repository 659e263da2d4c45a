/*
 * Binds an XmlNode to the ISOStateType2 simple type, with only a constructor and a StaticInfo
 * accessor returning SimpleType metadata.
 */
namespace XmlV2Class.Purchase_Invoice_Material_Item
{
    using System.Xml;
    using Altova.Types;
    using Altova.Xml;

    public class ISOStateType2 : Altova.Xml.TypeBase
    {
        #region Static informational methods
        /// <summary>
        /// Returns a fresh SimpleType built from the binder's Types entry for this type on every
        /// read.
        /// </summary>
        public new static Altova.Xml.Meta.SimpleType StaticInfo 
        {
            get { 
                return new Altova.Xml.Meta.SimpleType(@Purchase_Invoice_Material_Item_TypeInfo.binder.Types[@Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ISOStateType2]);
            }
        }
        #endregion // Static informational methods

        #region Constructors
        public ISOStateType2(XmlNode init) : base(init)
        {
            instantiateMembers();
        }
        #endregion // Constructors

        private void instantiateMembers()
        {
        }
    } // ISOStateType2
} // Purchase_Invoice_Material_Item
