namespace XmlV2Class.GoodsTransferProof
{
using System.Xml.Serialization; 


    /// <summary> 
    /// Type information for GoodsTransferProof 
    /// </summary> 
    public partial class GoodsTransferProof_TypeInfo 
    { 
         
    } 
}
