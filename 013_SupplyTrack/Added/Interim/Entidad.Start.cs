// Interim: the members of EntidadBLL and EntidadDAL that the sign-in page and CompaniaBLL call, copied from
// src/SupplyTrack.BLL/EntidadBLL.cs and src/DB/DAL/EntidadDAL.cs. Those files can't compile yet: EntidadBLL takes
// 015's XmlV2Class.Release_Order.Entity/Log/Location and XmlV2Class.Entity.Entity2 (015 lacks them) and, with
// EntidadDAL, the 013 objects DataMassLoading_Entities, ClavesXEntidad, AlternativeAddress(+Finder), PatentXEntity,
// WSTransferParam, ResultObjects, ReleaseOrderHeader, Objects.WSV2.Entity. Delete this file when they come in.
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

namespace SupplyTrack.DAL
{
    public class EntidadDAL : GenericDAL<Entidad, Int32, EntidadFinder>
    {
        public virtual IList<Entidad> SelectAllEntitiesByType(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Entidad>("SelectAllEntitiesByType", param);
        }

        public virtual IList<Entidad> SelectChildEntity(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Entidad>("SelectChildEntity", param);
        }

        public IList<Entidad> SelectEntityByUniqueKey(string entityNumber, int? idParentEntity)
        {
            EntidadFinder param = new EntidadFinder();
            param.IdEntidadP = idParentEntity ?? -1;
            param.NumeroEntidad = entityNumber;
            if (param.IdEntidadP == 0)
            {
                param.IdEntidadP = -1;
            }
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Entidad>("SelectEntityByUniqueKey", param);
        }
    }
}
