/*
 * Gives data access for DODA detail records through the iBATIS.NET mapper. The constructor names
 * the statements the generic base uses for single-record work. Each public method runs one named
 * mapped statement directly, passing a DODA id, a detail id or a DODADetail as the parameter
 * object. Every method first fills the inherited mapper from Mapper.Instance() when it is still
 * null, so any of them can be the first call.
 */
namespace SupplyTrack.DAL
{
	using System;
	using System.Collections.Generic;

	using SupplyTrack.Objects;

	using IBatisNet.DataMapper;
	
	using System.Collections;

	/// <summary>
	/// DODADetail serves as both the stored entity and the finder type for the generic base.
	/// </summary>
	public class DODADetailDAL : GenericDAL<DODADetail,int,DODADetail> 
	{   
        #region  Constructor/Destructor 
		
        public DODADetailDAL()
        {
        	
            insertString = "InsertObjectDODADetail";
            selectString = "SelectDODADetail";
            selectObjectString = "SelectDODADetailById";
            updateString = "UpdateDODADetail";
            physicalDeleteString = "physicalDeleteStringDODADetailById";
        }
        #endregion 

		 #region  Public methods 

		
		/// <summary>
		/// Selects the details of a DODA.
		/// </summary>
		/// <returns>The list of details of the DODA.</returns>
        public IList<DODADetail> SelectDODADetailsByIdDODA(int IdDODA)
		{
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<DODADetail>("SelectDODADetailsByIdDODA", IdDODA);
        }


        /// <summary>
        /// Passes the parent DODA id, so this statement is keyed by DODA rather than by a single
        /// detail as in DeleteDetailById.
        /// </summary>
        public void DeleteDetailsByIdDODA(int IdDODA)
        {   
            
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete("DeleteDetailsByIdDODA", IdDODA);

        }

        public void DeleteDetailById(int IdDODADetail)
        {
            
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete("DeleteDetailById", IdDODADetail);
        }

        public void UpdateNIUDODADetail(DODADetail objDODA)
        {
            
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateNIUDODADetail", objDODA);
        }

        public IList<DODADetail> SelectRemesaForDODA(DODADetail objDODADetail)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<DODADetail>("SelectRemesaForDODA", objDODADetail);
        }

        public IList<DODADetail> SelectForDeletePedimento(DODADetail objDODADetail)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<DODADetail>("SelectForDeletePedimento", objDODADetail);
        }

        /// <summary>
        /// Unlike the neighbouring selects, this one expects a single DODADetail back through
        /// QueryForObject instead of a list.
        /// </summary>
        public DODADetail SelectForDeleteRemesa(DODADetail objDODADetail)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<DODADetail>("SelectForDeleteRemesa", objDODADetail);
        }

        public void UpdateDODADetailSentToSAT(DODADetail objDODADetail)
        {
            
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateDODADetailSentToSAT", objDODADetail);
        }

        /// <summary>
        /// Uses a different mapped statement from SelectDODADetailsByIdDODA, though both take the
        /// DODA id.
        /// </summary>
        public IList<DODADetail> SelectAllDodaDetailsByIdDODA(int IdDODA)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<DODADetail> lobjDODADetails= mapper.QueryForList<DODADetail>("SelectAllDodaDetailsByIdDODA", IdDODA);
            return lobjDODADetails;
        }

        public IList<DODADetail> SelectDodaByPedimento(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<DODADetail>("SelectDodaByPedimento",param);
        }

        public Boolean HabilitarCheckBox(DODADetail objDODADetail)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The mapped statement must yield a single value that maps to a Boolean, which is
            // returned as is.
            return mapper.QueryForObject<Boolean>("HabilitarCheckBox", objDODADetail);
        }
        public IList<DODADetail> SelectPartialShipmentForDODA(DODADetail objDODADetail)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<DODADetail>("SelectPartialShipmentForDODA", objDODADetail);
        }
        #endregion
	}
}
