/*
 * Business-tier wrapper that passes punctuation records to PunctuationEntidadDAL, handing each new
 * DAL object the inherited mapper before calling it. The month lookup runs inside a mapper
 * transaction that is committed on success and rolled back on any exception. The update starts no
 * transaction of its own. Both methods rethrow failures as a new Exception whose message is a
 * location prefix followed by the original message.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System;

namespace  SupplyTrack.BLL
{    
    public class PunctuationEntidadBLL : GenericBLL<  PunctuationEntidad,  PunctuationEntidadDAL, int,PunctuationEntidad>
	{
        public PunctuationEntidadBLL(LoginInfo info) : base (info) {}

        public PunctuationEntidad selectPunctuationByMonth(PunctuationEntidad param)
        {
            PunctuationEntidadDAL objPunctuationDal = new PunctuationEntidadDAL();
            // The DAL object must use this mapper so that its query runs inside the transaction
            // begun and committed below.
            objPunctuationDal.Map = mapper;
            // After a successful call this stays null only if the DAL itself returns null, because
            // the failure path throws instead of returning.
            PunctuationEntidad result = null;
            
            try
            {
                mapper.BeginTransaction();
                result = objPunctuationDal.SelectPunctuationByMoth(param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // The rollback comes before the rethrow so the transaction is closed before
                // control leaves. Only ex.Message is copied into the new exception; the original
                // exception object is not attached.
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:PunctuationEntidad.cs; Class:PunctuationEntidadDAL; Method:selectPunctuationBymonth;\n" + ex.Message);
            }
            return result;
        }

        public void UpdatePunctuationEntity(PunctuationEntidad punctuation)
        {
            PunctuationEntidadDAL objPunctuationDal = new PunctuationEntidadDAL();
            objPunctuationDal.Map = mapper;
            // No BeginTransaction is called here, so the update runs under whatever transaction
            // state the shared mapper already has.
            try
            {
                objPunctuationDal.UpdatePunctuationEntity(punctuation);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:Dal; Location:PunctuationEntidadBLL; Class:PunctuationEntidadDAL; Method:UpdatePunctuationEntity; " + ex.Message);
            }
        }

        public void SetPunctuationEntity(PunctuationEntidad punctuation)
        {
        
        }
    }
}
