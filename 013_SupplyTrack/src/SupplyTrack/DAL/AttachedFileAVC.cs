using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class AttachedFileAVCDAL : GenericDAL<AttachedFileAVC, int, AttachedFileAVC>
    {
        public AttachedFileAVCDAL()
        {
        }

        /// <summary>
        /// Este método inserta un  nuevo objeto de tipo  AttachedFileAVC
        /// </summary>
        /// <param name="objAFileAVC"></param>       
        public void InsertObjectAttachedFileAVC(AttachedFileAVC objAFileAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
             mapper.Insert("InsertObjectAttachedFileAVC", (object)objAFileAVC);
        }//InsertObjectAttachedFileAVC()

        /// <summary>
        /// select an AttachedFileAVC
        /// </summary>
        /// <param name="objAttFileAVC"></param>
        /// <returns></returns>
        public AttachedFileAVC SelectObjectAttachedFileAVC(AttachedFileAVC objAttFileAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<AttachedFileAVC>("SelectObjectAttachedFileAVC", (object)objAttFileAVC);
        }//selectObjectAttachedFileAVC()

        /// <summary>
        /// Elimina un renglon de AttachedFileAVC de la base de datos.
        /// </summary>
        /// <param name="IdAttachedFile"></param>
        public void DeleteAttachedFileAVCByIdAttachedFile(int IdAttachedFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
             mapper.Delete("DeleteAttachedFileAVCByIdAttachedFile", (object)IdAttachedFile);
        }// DeleteAttachedFileAVCByIdAttachedFile()

        /// <summary>
        /// Select an Pedimento by IDAVC from AttachFileAVC
        /// </summary>
        /// <param name="idAVC"></param>
        /// <returns></returns>
        public string SelectPedimentoByIdAVC(int idAVC)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectPedimentoByIdAVC", (object)idAVC);
        }//SelectPedimentoByIdAVC()
    }//AttachedFileAVCDAL
}
