/*
 * Data access for PrepedimentoDatosDestinatario rows through IBatisNet. Each method first makes
 * sure the inherited mapper is set, taking the shared Mapper.Instance() on first use. It then runs
 * one named mapped statement and passes its argument as the statement parameter.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
namespace  SupplyTrack.DAL {

	/// <summary>
	/// DAL of Table PrepedimentoDatosDestinatario
	/// </summary>
	public class PrepedimentoDatosDestinatarioDAL : GenericDAL<SupplyTrack.Objects.PrepedimentoDatosDestinatario,int,SupplyTrack.Objects.PrepedimentoDatosDestinatario> {

        public IList<SupplyTrack.Objects.PrepedimentoDatosDestinatario> SelectPrepedimentoDatosDestinatarioByIdPrepedimento(SupplyTrack.Objects.PrepedimentoDatosDestinatario objPrepedimentoDatosDestinatario) {
            // The whole object is the parameter, so the mapped statement decides which of its
            // properties to filter on. Several rows can match, so the result is a list.
            if (mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<SupplyTrack.Objects.PrepedimentoDatosDestinatario>("SelectPrepedimentoDatosDestinatarioByIdPrepedimento", objPrepedimentoDatosDestinatario);
        }

        public SupplyTrack.Objects.PrepedimentoDatosDestinatario SelectPrepedimentoDatosDestinatarioById(int IdPrepedimentoDatosDestinatario)
        {
            if (mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Looks up a single row by its integer id. QueryForObject gives null when no row
            // matches, so callers must check for it.
            return mapper.QueryForObject<SupplyTrack.Objects.PrepedimentoDatosDestinatario>("SelectPrepedimentoDatosDestinatarioById", IdPrepedimentoDatosDestinatario);
        }

        public void UpdatePrepedimentoDatosDestinatario(PrepedimentoDatosDestinatario param)
        {
           if (mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Statement ids are looked up by exact name, so this string must match the id in the
            // map.
            mapper.Update("UpdatePrepedimentoDatosDestinatario", param);
        }

        public void DeletePrepedimentoDatosDestinatario(int IdPrepedimentoDatosDestinatario)
        {
            if (mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeletePrepedimentoDatosDestinatario", IdPrepedimentoDatosDestinatario);
        }
	}

}
