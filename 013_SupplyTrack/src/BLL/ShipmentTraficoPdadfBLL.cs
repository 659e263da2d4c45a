/*
 * Business layer for ShipmentTraficoPDADF rows. Most select methods go through one DAL instance
 * held in a field, while the three Update methods build a local DAL for each call. Two methods run
 * stored procedures directly through DataSetHelper, using caller-supplied parameters, and rethrow
 * any error. AddPDADFByCargoOrder loads a cargo order's details and inserts one
 * ShipmentTraficoPDADF row per detail through the base Insert, linking each row to the given
 * shipment.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using Brimelor.Shared;
using SupplyTrack.Tools;
using SupplyTrack.Events;
using System.Data;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public class ShipmentTraficoPDADFBLL : GenericBLL<ShipmentTraficoPDADF, ShipmentTraficoPDADFDAL, int, ShipmentTraficoPDADF>
    {
        #region private members
        /// <summary>
        /// Created once per BLL instance and shared by the select methods. The Update methods
        /// declare a local of the same name that hides this field.
        /// </summary>
        private ShipmentTraficoPDADFDAL objShipmentPDADFDAL = new ShipmentTraficoPDADFDAL();
        #endregion

        #region METODOS PUBLICOS
        public ShipmentTraficoPDADFBLL(LoginInfo loginInfo)
            : base(loginInfo)
        { }

        public void UpdateReceptionShipmentTraficoPDADF(ShipmentTraficoPDADF objShipmentTraficoPDADF)
        {
            ShipmentTraficoPDADFDAL objShipmentPDADFDAL = new ShipmentTraficoPDADFDAL();
            objShipmentPDADFDAL.UpdateReceptionShipmentTraficoPDADF(objShipmentTraficoPDADF);
        }

        public void UpdateEIRShipmentTraficoPDADF(ShipmentTraficoPDADF objShipmentTraficoPDADF)
        {
            ShipmentTraficoPDADFDAL objShipmentPDADFDAL = new ShipmentTraficoPDADFDAL();
            objShipmentPDADFDAL.UpdateEIRShipmentTraficoPDADF(objShipmentTraficoPDADF);
        }

        public void UpdateSIShipmentTraficoPDADF(ShipmentTraficoPDADF objShipmentTraficoPDADF)
        {
            ShipmentTraficoPDADFDAL objShipmentPDADFDAL = new ShipmentTraficoPDADFDAL();
            objShipmentPDADFDAL.UpdateSIShipmentTraficoPDADF(objShipmentTraficoPDADF);
        }

        public IList<ShipmentTraficoPDADF> SelectShipmentTraficoPDADFByIdShipmentTrafico(FinalDestinationFinder objFDFinder)
        {
            return objShipmentPDADFDAL.SelectShipmentTraficoPDADFByIdShipmentTrafico(objFDFinder);
        }
        /// <summary>
        /// These select forwards have no error handling, so DAL exceptions reach the caller
        /// unchanged.
        /// </summary>
        public IList<ShipmentTraficoPDADF> SelectCargoOrderAvailableByIdShipmentTrafico(int idShipmentTrafico)
        {
            return objShipmentPDADFDAL.SelectCargoOrderAvailableByIdShipmentTrafico(idShipmentTrafico);
        }

        public int SelectTotalEntryByIdShipmentTrafico(int idShipmentTrafico)
        {
            return objShipmentPDADFDAL.SelectTotalEntryByIdShipmentTrafico(idShipmentTrafico);
        }

        public IList<int> SelectShipmentTraficoPDADFByIdCargoOrder(int idCargoOrder)
        {
            return objShipmentPDADFDAL.SelectShipmentTraficoPDADFByIdCargoOrder(idCargoOrder);
        }

        public ShipmentTraficoPDADF SelectShipmentTraficoPDADFByIdShipmentTraficoPDADF(int idShipmentTrafico)
        {
            return objShipmentPDADFDAL.SelectShipmentTraficoPDADFByIdShipmentTraficoPDADF(idShipmentTrafico);
        }

        /// <summary>
        /// Runs dbo.ObtenerPedimentosXFactura on the application connection string. The caller's
        /// parameter array must match the procedure's signature, because nothing here builds or
        /// checks it.
        /// </summary>
        public DataSet ObtenerPedimentosXFactura(SqlParameter[] parameters)
        {
            try
            {
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ObtenerPedimentosXFactura", parameters);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Same pattern as above, but for dbo.ObtenerPedimentosXTrafico.
        /// </summary>
        public DataSet ObtenerPedimentosXTrafico(SqlParameter[] parameters)
        {
            try
            {
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ObtenerPedimentosXTrafico", parameters);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Uses LoginInfo.CurrentLoginInfo rather than the login this BLL was built with. When the
        /// cargo order has no details, nothing is inserted.
        /// </summary>
        public void AddPDADFByCargoOrder(int IdCargoOrder, int idShipment)
        {
            //create ShipmentTraficoPDADF object
            LoginInfo li = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            // One object is reused across iterations. Each pass overwrites the shipment, detail,
            // port entry and date fields before calling Insert.
            ShipmentTraficoPDADF stta = new ShipmentTraficoPDADF();
            CargoOrderDetailBLL codBLL = new CargoOrderDetailBLL(li);
            IList<CargoOrderDetail> lcod = new List<CargoOrderDetail>();
            // Details are read through CargoOrderDetailBLL, which is built with the current login.
            lcod = codBLL.SelectCargoOrderDetailByIdCargoOrder(IdCargoOrder);
            if (lcod.Count > 0)
            {
                foreach (CargoOrderDetail cod in lcod)
                {
                    stta.IdShipmentTrafico = idShipment;
                    stta.IdCargoOrderDetail = cod.IdCargoOrderDetail;
                    // Each new row takes the port entry detail of the cargo order detail it comes
                    // from.
                    stta.IdPortEntryDetail = cod.IdPortEntryDetail;
                    
                    // The two timestamps come from separate DateTime.Now readings, so they can
                    // differ by a few ticks.
                    stta.ModifiedDate = DateTime.Now;
                    stta.CreationDate = DateTime.Now;
                    
                    // Insert is inherited from GenericBLL and returns the new row's id, which the
                    // event below receives.
                    int id = Insert(stta);

                    // The PDDFCreated object receives the shipment id and the new row id inside a
                    // using block, so it is disposed at the end of each iteration.
                    using (PDDFCreated eve = new PDDFCreated())
                    {
                        eve.IdShipmentTrafico = idShipment;
                        eve.idShipmentTraficoPDADF = id;
                    }
                }
            }
        }

        public IList<int> SelectTransportTypePDADFByIdShipment(int IdShipment)
        {
            return objShipmentPDADFDAL.SelectTransportTypePDADFByIdShipment(IdShipment);
        }

        public IList<string> SelectFinalDestinationByIdShipment(int IdShipment)
        {
            return objShipmentPDADFDAL.SelectFinalDestinationByIdShipment(IdShipment);
        }

        public IList<DateTime> SelectPDADFReceiptDateByIdShipmentTrafico(int IdShipment)
        {
            return objShipmentPDADFDAL.SelectPDADFReceiptDateByIdShipmentTrafico(IdShipment);
        }

        public IList<ShipmentTraficoPDADF> SelectPDADFByIdShipmentTrafico(int IdShipment)
        {
            return objShipmentPDADFDAL.SelectPDADFByIdShipmentTrafico(IdShipment);
        }
        #endregion
    }
}
