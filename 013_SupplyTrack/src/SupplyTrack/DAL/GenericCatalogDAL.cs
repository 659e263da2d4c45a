/*
 * Adds catalog-specific calls to the generic iBATIS data-access base. It looks up one object by id
 * and culture through a CatalogFinder, and it inserts or updates translation rows. Each call
 * creates the shared mapper on first use.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
namespace SupplyTrack.DAL
{
	public class GenericCatalogDAL<Obj, Tipo, Param> : GenericDAL<Obj, Tipo, Param>
	{
		protected string insertStringTranslation = "";
		protected string updateStringTranslation = "";

		public GenericCatalogDAL()
		{
		}

		public virtual Obj Select(Tipo id, string culture)
		{
			CatalogFinder finder = new CatalogFinder();
			finder.IdCatalog = id;
			finder.Culture = culture;
			if (mapper == null) mapper = Mapper.Instance();
			return mapper.QueryForObject<Obj>(selectObjectString, finder);
		}

		public void InsertTranslation(Translation obj)
		{
			if (mapper == null) mapper = Mapper.Instance();
			// When no override is set, the statement name is the insert name plus "Translation".
			// For ModeloDAL this gives "InsertObjectModeloTranslation".
			mapper.Insert(insertStringTranslation != "" ? insertStringTranslation : insertString + "Translation", obj);
		}

		public void UpdateTranslation(Translation obj)
		{
			if (mapper == null) mapper = Mapper.Instance();
			mapper.Update(updateStringTranslation != "" ? updateStringTranslation : updateString + "Translation", obj);
		}
	}
}
