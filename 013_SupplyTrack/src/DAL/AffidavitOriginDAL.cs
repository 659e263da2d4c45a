/*
 * Provides data access for affidavit-of-origin records through the iBATIS data mapper. The
 * constructor names the select, insert and update statements that the generic base runs. The other
 * methods run named statements for signatures, history, backups and web-service listings. Each
 * method falls back to the shared Mapper.Instance() when no mapper has been assigned, so a caller
 * that has already set one keeps it.
 */
#region Using
using System.Collections.Generic;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using System.Collections;
#endregion Using
namespace SupplyTrack.DAL
{
	/// <summary>
	/// Description: AffidavitOrigin data access class.
	/// </summary>
    public class AffidavitOriginDAL : GenericDAL<AffidavitOrigin, int, AffidavitOriginFinder>
	{
		/// <summary>
		/// These names must match statement ids in the mapper's SQL maps.
		/// </summary>
		public AffidavitOriginDAL()
		{
			selectString="SelectAffidavitOrigin";
			selectObjectString="SelectObjectAffidavitOrigin";
			insertString="InsertAffidavitOrigin";
			updateString="UpdateAffidavitOrigin";
		}

        public void UpdateAffidavitOriginSignature(AffidavitOrigin objAffidavitOrigin)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateAffidavitOriginSignature", objAffidavitOrigin);
        }

        public void UpdatePtrsHistoryAffidavit(AffidavitOriginFinder objAffidavitOriginFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdatePtrsHistoryAffidavit", objAffidavitOriginFinder);
        }

        /// <summary>
        /// Returns the key produced by the insert statement. The cast unboxes that key as int, so
        /// it throws if the statement returns null or a value of another type.
        /// </summary>
        public int InsertAffidavitOriginBackup(AffidavitOrigin obj)
	    {
		    if(mapper==null)
				mapper=IBatisNet.DataMapper.Mapper.Instance();
            return (int)mapper.Insert("InsertAffidavitOriginBackup", obj);		    
	    }

        /// <summary>
        /// The finder itself is the statement parameter, so its fields choose which detail rows are
        /// copied.
        /// </summary>
        public void InsertAffidavitOriginDetailsBackup(AffidavitOriginFinder objAffidavitOriginFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertAffidavitOriginDetailsBackup", objAffidavitOriginFinder);
           
        }

        public IList<AffidavitOrigin> SelectHistoryAffidavitOrigin(AffidavitOriginFinder objAffidavitOriginFinder)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<AffidavitOrigin>("SelectHistoryAffidavitOrigin", objAffidavitOriginFinder);
        }

        public IList<AffidavitOrigin> SelectAffidavitOriginNotCIA(AffidavitOriginFinder objAffidavitOriginFinder)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<AffidavitOrigin>("SelectAffidavitOriginNotCIA", objAffidavitOriginFinder);
        }

        /// <summary>
        /// Rows are mapped to ObjectWS rather than to AffidavitOrigin.
        /// </summary>
        public IList<ObjectWS> SelectAffidavitOriginWS(AffidavitOriginFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ObjectWS>("SelectAffidavitOriginWS", Finder);
        }
	}
}
