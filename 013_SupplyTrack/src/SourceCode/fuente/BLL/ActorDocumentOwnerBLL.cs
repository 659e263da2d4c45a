using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class ActorDocumentOwnerBLL : GenericBLL<ActorDocumentOwner, ActorDocumentOwnerDAL, int, ActorDocumentOwner>
    {
        public ActorDocumentOwnerBLL(LoginInfo li) : base(li)
        {
        }

        /// <summary>
        /// consulta el ID y display name de la entidad o usuario  propietario de un dcumento
        /// </summary>
        /// <param name="Param">Params</param>
        /// <returns>el objeto con datos</returns>
        public ActorDocumentOwner selectActorDocumentOwner(ActorDocumentOwner Param)
        {
            ActorDocumentOwnerDAL objDAL = new ActorDocumentOwnerDAL();
            objDAL.Map = mapper;
            try
            {
                return objDAL.selectActorDocumentOwner(Param);

            }
            catch (Exception e)
            {

                throw new Exception("Error-Tier:DAL; Class: ActorDocumentOwner; Method: Select; Error " + e.Message);
            }


        }


    }

}
