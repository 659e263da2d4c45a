using System.Collections.Generic;
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ConsumptionOrderDAL : GenericDAL<ConsumptionOrder, int, ConsumptionOrderFinder>
    {

        #region Constructors

        public ConsumptionOrderDAL() : base()
        {
            this.insertString = "InsertConsumptionOrder";
            this.selectString = "SelectConsumptionOrder";
            this.selectObjectString = "SelectConsumptionById";
            this.updateString = "UpdateConsumptionOrder";
        }

        #endregion

        #region Methods

        /// <summary>
        /// Retrieves the base table (main information) and populates 
        /// the related collections with information (children entities)
        /// </summary>
        public override IList<ConsumptionOrder> Select(ConsumptionOrderFinder param)
        {
            /* Get the main information */
            IList<ConsumptionOrder> lstConsumptionOrder = base.Select(param);

            /* 
             * Now fill the children collections (original, current (give info),...) 
             */
            foreach (ConsumptionOrder item in lstConsumptionOrder)
            {
                ConsumptionOrderDetailDAL objDAL = new ConsumptionOrderDetailDAL();
                ConsumptionOrderDetailFinder finder = new ConsumptionOrderDetailFinder();
                finder.IdConsumptionOrder = item.IdConsumptionOrder;
                item.lstPartsOriginal = objDAL.Select(finder);
            }
            return lstConsumptionOrder;
        }

        /// <summary>
        /// Retrieves the base table (main information) and populates 
        /// the related collections with information (children entities)
        /// based on a primary key
        /// </summary>
        public override ConsumptionOrder Select(int id)
        {
            /* Get the main information */
            ConsumptionOrder objConsumptionOrder = base.Select(id);

            /*
             * Fill the children collections (original, current (give info),...) 
             */
            ConsumptionOrderDetailDAL objDAL = new ConsumptionOrderDetailDAL();
            ConsumptionOrderDetailFinder finder = new ConsumptionOrderDetailFinder();
            finder.IdConsumptionOrder = objConsumptionOrder.IdConsumptionOrder;
            objConsumptionOrder.lstPartsOriginal = objDAL.Select(finder);
            
            return objConsumptionOrder; 
        }

        /// <summary>
        /// Gets a list of pending Consumption Order Items in OBRILIO
        /// </summary>
        /// <returns>Returns a list of pending Consumption Order Items in OBRILIO</returns>
        /// <param name="obrilioCompanyNumber">OBRILIO company number</param>
        public IList<ConsumptionOrderSchema> SelectOBRILIOPendingItems(string obrilioCompanyNumber)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            CatalogoDAL objCatalogoDAL = new CatalogoDAL(); 
            IList<ConsumptionOrderSchema> lstConsumptionOrderSchema = mapper.QueryForList<ConsumptionOrderSchema>("SelectOBRILIOPendingItems", obrilioCompanyNumber);
            foreach (ConsumptionOrderSchema item in lstConsumptionOrderSchema)
            {
                item.ModelUnitOfMeasure = objCatalogoDAL.SelectMeasureUnitSchema(item.IdModelUnitOfMeasure);
                item.PartUnitOfMeasure = objCatalogoDAL.SelectMeasureUnitSchema(item.IdPartUnitMeasure);
            }

            return lstConsumptionOrderSchema; 

        }

        public DataMassLoading_ConsumptionsOrder SelectDataMassLoadingUnprocessedRecord(DataMassLoading_ConsumptionsOrder obj)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            DataMassLoading_ConsumptionsOrder objDML = new DataMassLoading_ConsumptionsOrder();
            objDML = (DataMassLoading_ConsumptionsOrder) mapper.QueryForObject("SelectDataMassLoadingUnprocessedRecord", obj);
            return objDML; 
        }

        public IList<DataMassLoading_ConsumptionsOrder> SelectDataMassLoadingByIdProcessFile(DataMassLoading_ConsumptionsOrder obj)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return mapper.QueryForList<DataMassLoading_ConsumptionsOrder>("SelectDataMassLoadingByIdProcessFile", obj);

        }

        public void UpdateDataMassLoading(DataMassLoading_ConsumptionsOrder obj)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            mapper.Update("UpdateDataMassLoading", obj);
        }

        public void DeleteDataMassLoadingConsumptionOrder(DataMassLoading_ConsumptionsOrder obj)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            mapper.Update("DeleteDataMassLoadingConsumptionOrder", obj);
        }

        /// <summary>
        /// Gets a list of pending Consumption Items in OBRILIO
        /// </summary>
        /// <returns>Returns a list of pending Consumption Items in OBRILIO</returns>
        /// <param name="obrilioCompanyNumber">OBRILIO company number</param>
        public IList<Consumption> SelectPendingConsumptionItemsOBRILIO(string obrilioCompanyNumber)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            IList<Consumption> result = new List<Consumption>();

            result = mapper.QueryForList<Consumption>("SelectPendingConsumptionItemsOBRILIO", obrilioCompanyNumber);

            return result;
        }

        /// <summary>
        /// Updates a Consumption Order
        /// </summary>
        /// <param name="obrilioCompanyNumber">OBRILIO company number</param>
        public void UpdateConsumptionOrderOBRILIO(string obrilioCompanyNumber)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            mapper.Update("UpdateConsumptionOrderOBRILIO", obrilioCompanyNumber); 
        }

        public IList<ConsumptionOrder> SelectCO(ConsumptionOrderFinder param)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            IList<ConsumptionOrder> lstConsumptionOrder = mapper.QueryForList<ConsumptionOrder>("SelectConsumptionOrderCO", param);

            return lstConsumptionOrder;
        }

        /// <summary>
        /// Updates a Used Consumption
        /// </summary>
        public void UpdateUsedConsumption(ConsumptionOrderFinder obj)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            mapper.Update("updateUsedConsumption", obj);
        }

        /// <summary>
        /// Inserts a Discharge Consumption
        /// </summary>
        /// <param name="PARAMS">the Discharge Consumption to insert</param>
        public void InsertDischargeConsumption(ConsumptionOrder PARAMS)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            mapper.Insert("insertDischargeConsumption", PARAMS);
        }



        #endregion
    }
}
