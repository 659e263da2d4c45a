/*
 * Maps Modelo records through named iBATIS statements, which the constructor stores in the base
 * fields. The list query switches to a WMS statement when the finder asks for it, and a separate
 * statement returns ObjectWS rows for web-service use.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
namespace SupplyTrack.DAL
{
	public class ModeloDAL : GenericCatalogDAL<Modelo, int, ParteModeloFinder>
	{
		public ModeloDAL()
		{
			selectString = "SelectModelo";
			selectObjectString = "SelectObjectModelo";
			insertString = "InsertObjectModelo";
			logicalDeleteString = "LogicalDeleteObjectModelo";
			updateString = "UpdateObjectModelo";
		}

		public override IList<Modelo> Select(ParteModeloFinder param)
		{
			if (mapper == null) mapper = Mapper.Instance();
			string statement = "SelectModelo";
			// Only a true WMSReception switches statements. Any other value keeps SelectModelo.
			if (param.WMSReception.Equals(true)) statement = "SelectModeloWMS";
			return mapper.QueryForList<Modelo>(statement, param);
		}

		public IList<ObjectWS> SelectModeloWS(Modelo Finder)
		{
			if (mapper == null) mapper = Mapper.Instance();
			return mapper.QueryForList<ObjectWS>("SelectModeloWS", Finder);
		}
	}
}
