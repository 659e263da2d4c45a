/*
 * Provides existence checks on the plant catalog, one by code and one by description. Each check
 * gets the default iBATIS mapper if none is assigned, then returns the boolean from a named mapped
 * statement.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
	public class CatalogoPlantaLALADAL : GenericDAL<CatalogoPlantaBRINOVO, int, CatalogoPlantaBRINOVO>
	{
		public CatalogoPlantaLALADAL() : base() { }

		public bool ExistsCodigoPlantaBRINOVO(CatalogoPlantaBRINOVO objCatalogoPlantaBRINOVO)
		{
			if (mapper == null)
				mapper = IBatisNet.DataMapper.Mapper.Instance();

			return mapper.QueryForObject<bool>("ExistsCodigoPlantaBRINOVO", objCatalogoPlantaBRINOVO);
		}

        public bool ExistsDescripcionPlantaBRINOVO(CatalogoPlantaBRINOVO objCatalogoPlantaBRINOVO)
		{
			if (mapper == null)
				mapper = IBatisNet.DataMapper.Mapper.Instance();

			return mapper.QueryForObject<bool>("ExistsDescripcionPlantaBRINOVO", objCatalogoPlantaBRINOVO);
		}
	}
}
