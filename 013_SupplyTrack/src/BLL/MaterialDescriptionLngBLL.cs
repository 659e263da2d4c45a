/*
 * Adds a material description part by handing it to a new MaterialDescriptionLngDAL's insertPart,
 * outside any transaction and without assigning the BLL's mapper; nothing is returned to the
 * caller.
 */
using System;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class MaterialDescriptionLngBLL : GenericBLL<MaterialDescriptionLng, MaterialDescriptionLngDAL, Int32, MaterialDescriptionLngFinder>
    {
        #region Constructor
        public MaterialDescriptionLngBLL(LoginInfo info)
            : base(info)
        {
        }
        #endregion

       
        public void InsertDesPart(MaterialDescriptionLng DescriptionPart)
        {
             MaterialDescriptionLngDAL dao = new MaterialDescriptionLngDAL();
             dao.insertPart(DescriptionPart);
        }

        
    }
}
