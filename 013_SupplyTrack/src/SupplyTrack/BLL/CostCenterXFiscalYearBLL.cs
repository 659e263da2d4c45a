using System.Data;
using System.Collections.Generic;

using SupplyTrack.Objects;
using SupplyTrack.DAL;


namespace SupplyTrack.BLL
{
    public class CostCenterXFiscalYearBLL : GenericBLL<CostCenterXFiscalYear, CostCenterXFiscalYearDAL, int, CostCenterXFiscalYear>
    {
        public CostCenterXFiscalYearBLL(LoginInfo li)
            : base(li)
        {
        }

        #region Selects
        /// <summary>
        /// Obtienes la configuracion de ejercicio fiscal de todos lo centros de costos de la compañia
        /// </summary>
        /// <returns>Una lista de centros de coso con la informacion de ejercicio fiscal</returns>
        public IList<CostCenterXFiscalYear> SelectCostCenterSettingsByCompany()
        {
            CostCenterXFiscalYearDAL dal = new CostCenterXFiscalYearDAL();
            CostCenterXFiscalYear objCCXFY = new CostCenterXFiscalYear();
            objCCXFY.IdCompany = idCompany;
            IList<CostCenterXFiscalYear> ilCentroCostos = dal.SelectCostCenterSettingsByCompany(objCCXFY);
            return ilCentroCostos;
        }

        /// <summary>
        /// OBtiene la configuracion de official fiscal de centros de costos
        /// </summary>
        /// <param name="idCostCenter">Id de centro de costos</param>
        /// <returns>Configuracion de ejercicio fiscal de costro de costos</returns>
        public CostCenterXFiscalYear SelectCostCenterSettings(int idCostCenter)
        {
            CostCenterXFiscalYearDAL dal = new CostCenterXFiscalYearDAL();
            CostCenterXFiscalYear ccyfy = new CostCenterXFiscalYear();
            ccyfy.IdCompany = idCompany;
            ccyfy.IdCostCenter = idCostCenter;
            IList<CostCenterXFiscalYear> il = dal.Select(ccyfy);
            if (il.Count > 0)
                return il[0];
            else
                return null;
        }

        /// <summary>
        /// Inserta la configuracion de ejercicio fiscal de un centro de costos
        /// </summary>
        /// <param name="idCostCenter">Id de centro de costos</param>
        /// <param name="LimitMonth">Mes limite</param>
        /// <param name="LimitDay">Dia limite</param>
        public void InsertCostCenterSettings(int idCostCenter, int LimitMonth, int LimitDay)
        {
            CostCenterXFiscalYear ccxfy = new CostCenterXFiscalYear();
            CostCenterXFiscalYearDAL dal = new CostCenterXFiscalYearDAL();
            ccxfy.IdCostCenter = idCostCenter;
            ccxfy.LimitDay = LimitDay;
            ccxfy.LimitMonth = LimitMonth;
            dal.Insert(ccxfy);
        }

        /// <summary>
        /// Actualiza la configuracion de ejercicio fiscal de un centro de costos
        /// </summary>
        /// <param name="idCostCenter">Id de centro de costos</param>
        /// <param name="LimitMonth">Mes limite</param>
        /// <param name="LimitDay">Dia limite</param>
        public void UpdateCostCenterSettings(int idCostCenter, int LimitMonth, int LimitDay)
        {
            CostCenterXFiscalYear ccxfy = new CostCenterXFiscalYear();
            CostCenterXFiscalYearDAL dal = new CostCenterXFiscalYearDAL();
            ccxfy.IdCostCenter = idCostCenter;
            ccxfy.LimitDay = LimitDay;
            ccxfy.LimitMonth = LimitMonth;
            dal.Update(ccxfy);
        }


        /// <summary>
        /// Metodo que sirve para indicar el centro de costo de un producto de una orden
        /// </summary>
        /// <param name="IdOrderDetail">Id de producto de la orden </param>
        /// <returns>Detalle de configuracion de ejercicio fiscal de centro de costos</returns>
        public CostCenterXFiscalYear SelectCostCenterSettingsByOrderDetail(int IdOrderDetail)
        {
            CostCenterXFiscalYear objCCXFY = new CostCenterXFiscalYear();
            CostCenterXFiscalYearDAL dal = new CostCenterXFiscalYearDAL();
            objCCXFY.IdOrderDetail = IdOrderDetail;
            IList<CostCenterXFiscalYear> il = dal.SelectCostCenterSettingsByOrderDetail(objCCXFY);
            if (il.Count > 0)
                return il[0];
            else
                return null;
        }


        /// <summary>
        /// Obtiene la configuracion de ejercicio fiscal del centro de costo de una/un factura/recibo
        /// </summary>
        /// <param name="idInvoice">Id de la factura/recibo</param>
        /// <returns>La configuracion de ejercicio fiscal de centro de costos</returns>
        public IList<CostCenterXFiscalYear> SelectCostCenterSettingsByInvoice(int idInvoice)
        {
            CostCenterXFiscalYear objCCXFY = new CostCenterXFiscalYear();
            CostCenterXFiscalYearDAL dal = new CostCenterXFiscalYearDAL();
            objCCXFY.IdInvoice = idInvoice;
            IList<CostCenterXFiscalYear> il = dal.SelectCostCenterSettingsByInvoice(objCCXFY);
            return il;
        }
        #endregion
    }
}
