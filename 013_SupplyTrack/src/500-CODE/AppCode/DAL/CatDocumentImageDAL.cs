/*
 * Data-access class for CatDocumentImage catalog entries with Int32 keys; the constructor only
 * names the IBatisNet mapped statements that GenericCatalogDAL uses for each operation.
 */
using System;
using System.Data.SqlClient;
using IBatisNet.DataMapper;

using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
	/// <summary>
	/// Summary description for CatDocumentImage.
	/// </summary>
	public class CatDocumentImageDAL : GenericCatalogDAL<CatDocumentImage,Int32,CatalogFinder>
	{
		/// <summary>
		/// Each id must match a statement in the IBatisNet SQL map, and a mistyped one fails only
		/// when that operation runs. Insert and update each have a separate translation statement.
		/// </summary>
		public CatDocumentImageDAL()
		{
			selectString = "SelectDocumentImage";
			selectObjectString = "SelectObjectDocumentImage";
			insertString = "InsertObjectDocumentImage";
			insertStringTranslation = "InsertObjectDocumentImageTranslation";
			updateString = "UpdateObjectDocumentImage";
			updateStringTranslation = "UpdateObjectDocumentImageTranslation";
			logicalDeleteString = "LogicalDeleteObjectDocumentImage";
		}
	}
}
