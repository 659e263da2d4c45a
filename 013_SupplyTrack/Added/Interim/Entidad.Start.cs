// Interim: the members of EntidadBLL that the sign-in page and CompaniaBLL call, copied from
// src/SupplyTrack.BLL/EntidadBLL.cs (src/DB/DAL/EntidadDAL.cs is in the build). That file can't compile yet: it still
// needs UbicacionBLL/Ubicacion, CatalogoBLL, WebServiceClass/WebServiceType, AddressBLL, NumberPattern(BLL),
// PatentXEntityDAL, and 015's XmlV2Class.GoodsTransferProof.User clashes with SupplyTrack.Objects.User there.
// Delete this file when it comes in.
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class EntidadBLL : GenericBLL<Entidad, EntidadDAL, Int32, EntidadFinder>
    {
        public EntidadBLL(LoginInfo info) : base(info) { }

        public virtual IList<Entidad> SelectAllEntitiesByType(EntidadFinder param)
        {
            IList<Entidad> col = new List<Entidad>();
            col = (new EntidadDAL() { Map = mapper }).SelectAllEntitiesByType(param);
            return col;
        }

        public virtual IList<Entidad> SelectChildEntity(EntidadFinder param)
        {
            EntidadDAL dal = new EntidadDAL();
            dal.Map = mapper;
            return dal.SelectChildEntity(param);
        }

        public Entidad SelectEntityByUniqueKey(string entityNumber, string parentNumber)
        {
            Entidad obj = null;
            if (parentNumber != null)
            {
                obj = SelectEntityByUniqueKey(parentNumber, -1);
                if (obj == null)
                {
                    throw new SupplyTrack.Exceptions.SupplyTrackValidationException("parent company not found " + parentNumber);
                }
                else
                {
                    return SelectEntityByUniqueKey(entityNumber, obj.IdEntidad);
                }
            }
            else
            {
                return SelectEntityByUniqueKey(entityNumber, (int?)null);
            }
        }

        public Entidad SelectEntityByUniqueKey(string entityNumber, int? idParentEntity)
        {
            IList<Entidad> entities = (new EntidadDAL()).SelectEntityByUniqueKey(entityNumber, idParentEntity);
            return entities.Count == 0 ? null : entities[0];
        }
    }
}

