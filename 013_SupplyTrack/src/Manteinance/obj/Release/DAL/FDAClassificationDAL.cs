/*
 * Inserts, lists, updates and deletes FDAClassification records. Each method creates the inherited
 * mapper on first use and passes the whole object to one named mapped statement.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.Common;

namespace SupplyTrack.DAL
{
  public  class FDAClassificationDAL : GenericDAL<FDAClassification, int, FDAClassification>
    {
      public void InsertFDAClassification(FDAClassification objFDAClassification)
      {
          if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

          mapper.Insert("InsertFDAClassification", objFDAClassification);

      }
      /// <summary>
      /// The object serves as the filter for the list query; which of its properties apply is set
      /// in the mapped statement.
      /// </summary>
      public IList<FDAClassification> SelectFDAClassification(FDAClassification objFDAClassification)
      {
          if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

          return mapper.QueryForList<FDAClassification>("SelectFDAClassification", objFDAClassification);
      }
      public void UpdateFDAClassification(FDAClassification objFDAClassification)
      {
          if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

          mapper.Update("UpdateFDAClassification", objFDAClassification);
      }
      /// <summary>
      /// Takes the full object rather than an id, so the delete statement reads its key from the
      /// object's properties.
      /// </summary>
      public void DeleteFDAClassification(FDAClassification objFDAClassification)
      {
          if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

          mapper.Delete("DeleteFDAClassification", objFDAClassification);
      }

    }
}
