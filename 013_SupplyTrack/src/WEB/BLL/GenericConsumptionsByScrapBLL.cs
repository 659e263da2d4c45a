using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Guards calls to the data layer for scrap consumptions and their mass-loading staging rows.
    /// Each method creates its own ConsumptionsByScrapDAL and checks its input first. Null objects
    /// and ids below zero never reach the data layer: the select methods then return null and the
    /// write methods do nothing, with no error raised. An id of zero passes the checks.
    /// </summary>
    public class ConsumptionsByScrapBLL : GenericBLL<ConsumptionsByScrap, ConsumptionsByScrapDAL, int, ConsumptionsByScrap>
    {
        public ConsumptionsByScrapBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// Requires a non-null object whose company, invoice detail and material ids are all zero
        /// or more; for example IdMaterial -1 returns null without a query.
        /// </summary>
        public ConsumptionsByScrap ExistConsumptionsByScrap(ConsumptionsByScrap obj)
        {
            ConsumptionsByScrapDAL dalConsumptionsByScrap = new ConsumptionsByScrapDAL();
            ConsumptionsByScrap objConsumptionsByScrap= new ConsumptionsByScrap();
            if (obj != null && obj.IdCompany > -1 && obj.IdInvoiceDetail >-1 && obj.IdMaterial > -1  )
            {
                return objConsumptionsByScrap = dalConsumptionsByScrap.ExistConsumptionsByScrap(obj);
            }
            else
            {
                objConsumptionsByScrap = null;
                return null;
            }

        }
        /// <summary>
        /// Inserts only a non-null object; no id checks apply here.
        /// </summary>
        public void InsertConsumptionsByScrap(ConsumptionsByScrap obj)
        {
            ConsumptionsByScrapDAL consumptionsByScrapDAL = new ConsumptionsByScrapDAL();
            if (obj != null)
            {
                consumptionsByScrapDAL.InsertConsumptionsByScrap(obj);
            }
        }
        /// <summary>
        /// Updates only when the record id is zero or more.
        /// </summary>
        public void UpdateConsumptionsByScrap(ConsumptionsByScrap obj)
        {
            ConsumptionsByScrapDAL consumptionsByScrapDAL = new ConsumptionsByScrapDAL();
            if (obj != null && obj.IdConsumptionsByScrap > -1 )
            {
                consumptionsByScrapDAL.UpdateConsumptionsByScrap(obj);
            }
        }

        /// <summary>
        /// obj is dereferenced without a null check, unlike the other methods. A processing file id
        /// below zero returns null.
        /// </summary>
        public DataMassLoading_ConsumptionsByScrap SelectDataMassLoading_ConsumptionsByScrap(DataMassLoading_ConsumptionsByScrap obj)
        {
            ConsumptionsByScrapDAL consumptionsByScrapDAL = new ConsumptionsByScrapDAL();
            if(obj.IdProcessingFile > -1 )
            {
                return obj = consumptionsByScrapDAL.SelectDataMassLoading_ConsumptionsByScrap(obj);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Updates a non-null staging row with no id check.
        /// </summary>
        public void UpdateDataMassLoading_ConsumptionsByScrap(DataMassLoading_ConsumptionsByScrap obj)
        {
            ConsumptionsByScrapDAL consumptionsByScrapDAL = new ConsumptionsByScrapDAL();
            if (obj != null )
            {
                consumptionsByScrapDAL.UpdateDataMassLoading_ConsumptionsByScrap(obj);
            }
        }

        public void InsertDataMassLoading_ConsumptionsByScrap(DataMassLoading_ConsumptionsByScrap obj)
        {
            ConsumptionsByScrapDAL consumptionsByScrapDAL = new ConsumptionsByScrapDAL();
            if (obj != null)
            {
                consumptionsByScrapDAL.InsertDataMassLoading_ConsumptionsByScrap(obj);
            }
        }

        /// <summary>
        /// Returns the staging rows for one processing file, or null when obj is null or its file
        /// id is negative.
        /// </summary>
        public IList<DataMassLoading_ConsumptionsByScrap> SelectDMLConsumptionsByScrapByIdProcessingFile(DataMassLoading_ConsumptionsByScrap obj)
        {
            ConsumptionsByScrapDAL consumptionsByScrapDAL = new ConsumptionsByScrapDAL();
            if (obj != null && obj.IdProcessingFile > -1 )
            {
                return consumptionsByScrapDAL.SelectDMLConsumptionsByScrapByIdProcessingFile(obj);
            }
            else
            {
                return null;
            }


        }

        /// <summary>
        /// A negative id is silently ignored.
        /// </summary>
        public void DeleteDataMassLoading_ConsumptionsByScrap(int IdDataMassLoadingConsumptionsByScrap)
        {
            ConsumptionsByScrapDAL dalConsumptionsByScrap = new ConsumptionsByScrapDAL();

            if (IdDataMassLoadingConsumptionsByScrap > -1)
            {
                dalConsumptionsByScrap.DeleteDataMassLoading_ConsumptionsByScrap(IdDataMassLoadingConsumptionsByScrap);
            }
        }
    }
}
