using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
	#region Foro
	/// <summary>
	/// Contiene toda la lógica necesaria para comunicar la capa del dominio del problema 
	/// con la capa de persistencia. Es la única autorizada para comunicarse de manera directa 
	/// con la base de datos y devolver objetos del modelo de dominio (SupplyTrack.Objects).
	/// </summary>
	public class Forums_ForumDAL
	{
		protected ISqlMapper DataMapper
		{
			get
			{
				return dataMapper;
			}
		}

        protected void Configure(object obj)
        {
            dataMapper = null;
        }

        private ISqlMapper dataMapper = null;

        public Forums_ForumDAL()
		{
            IBatisNet.Common.Utilities.ConfigureHandler handler = new IBatisNet.Common.Utilities.ConfigureHandler(Configure);
            IBatisNet.DataMapper.Configuration.DomSqlMapBuilder builder = new IBatisNet.DataMapper.Configuration.DomSqlMapBuilder();
            dataMapper = builder.ConfigureAndWatch("SqlMap3.config", handler);
		}

        public virtual int Insertar(SupplyTrack.Objects.Forums_Forum obj)
        {            
            if (dataMapper == null)
                dataMapper = Mapper.Instance();

            int i = (int)dataMapper.Insert("InsertForum", obj);
            return i;
        }
	}
	#endregion
}
