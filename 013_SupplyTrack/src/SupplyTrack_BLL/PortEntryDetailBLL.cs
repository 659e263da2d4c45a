/*
 * Business methods for port entry detail items. One DAL instance serves every call of a
 * PortEntryDetailBLL object. Most methods catch exceptions, log them through ErrorLogBLL and
 * return a fallback value instead of throwing. GetNextItem and CalcularActualizarItems build on
 * SelectPortEntryDetailByIdHeader to number items in steps of 10 within one entry.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Enums;

namespace SupplyTrack.BLL
{
    public class PortEntryDetailBLL : GenericBLL<PortEntryDetail, PortEntryDetailDAL, int, PortEntryDetail>
    {
        #region Atributos

        /// <summary>
        /// Created with the BLL object and shared by all of its methods.
        /// </summary>
        PortEntryDetailDAL objPortEntryDetailDAL = new PortEntryDetailDAL();
        #endregion

        #region Constructores

        public PortEntryDetailBLL(LoginInfo li)
            : base(li)
        {

        }

        #endregion

        #region Metodos Publicos

        /// <summary>
        /// Obtiene los items de una entrada
        /// </summary>
        /// <param name="param">Entrada</param>
        /// <returns>Items</returns>
        public IList<PortEntryDetail> SelectPortEntryDetailByIdHeader(PortEntryDetail param)
        {
            // Starts as an empty list, so a null param or a failed query yields an empty list
            // rather than null.
            IList<PortEntryDetail> result = new List<PortEntryDetail>();

            try
            {
                if (param != null)
                {
                    result = objPortEntryDetailDAL.SelectPortEntryDetailByIdHeader(param);
                }
            }
            catch (Exception exc)
            {
                ErrorLogBLL.InsertErrorLog(exc, li);
            }

            return result;
        }

        /// <summary>
        /// Obtiene el items de una entrada por Id
        /// </summary>
        /// <param name="IdPortEntryDetail">Id del item</param>
        /// <returns>Item</returns>
        public PortEntryDetail SelectPortEntryDetailById(int IdPortEntryDetail)
        {
            // On failure the caller gets an empty PortEntryDetail rather than null. When the query
            // succeeds, its own result is returned as is.
            PortEntryDetail result = new PortEntryDetail();

            try
            {
                result = objPortEntryDetailDAL.SelectPortEntryDetailById(IdPortEntryDetail);
            }
            catch (Exception exc)
            {
                ErrorLogBLL.InsertErrorLog(exc, li);
            }

            return result;
        }

        /// <summary>
        /// Obtiene los items de una entrada que hayan sido ligados a la orden idCargoOrder
        /// </summary>
        /// <param name="idCargoOrder">Id de Orden Carga</param>
        /// <returns>Arreglo de PortEntryDetail</returns>
        public IList<PortEntryDetail> SelectPortEntryDetailByIdCargoOrder(int idCargoOrder)
        {
            // Unlike the other methods, this one has no try/catch, so DAL exceptions reach the
            // caller.
            return objPortEntryDetailDAL.SelectPortEntryDetailByIdCargoOrder(idCargoOrder);
        }

        /// <summary>
        /// Actualiza la columna item para los elementos de una entrada
        /// </summary>
        /// <param name="param">Item</param>
        public void UpdatePortEntryDetailItem(PortEntryDetail param)
        {
            try
            {
                objPortEntryDetailDAL.UpdatePortEntryDetailItem(param);
            }
            catch (Exception exc)
            {
                ErrorLogBLL.InsertErrorLog(exc, li);
            }
        }
        /// <summary>
        /// Obtiene el siguiente item de una lista de items de una entrada
        /// </summary>
        /// <param name="IdEntrada">Id de la entrada</param>
        /// <returns>Siguiente item</returns>
        public int GetNextItem(int IdEntrada)
        {
            // Item numbers step by 10. With 3 existing details the result is (3 + 1) * 10 = 40,
            // and an entry with no details gets 10. A failed header query also yields 10, because
            // that method returns an empty list. The count is used instead of the highest Item, so
            // gaps in the numbering are not seen here.
            try
            {
                IList<PortEntryDetail> list = new List<PortEntryDetail>();
                PortEntryDetail obj = new PortEntryDetail();
                obj.IdPortEntry = IdEntrada;
                list = this.SelectPortEntryDetailByIdHeader(obj);
                if (list.Count > 0)
                {
                    return (list.Count + 1) * 10;
                }
                else
                {
                    return 10;
                }
            }
            catch (Exception exc)
            {
                ErrorLogBLL.InsertErrorLog(exc, li);
                // -1 is returned only when an exception escapes inside this method.
                return -1;
            }
        }

        /// <summary>
        /// Renumbers the items of one entry as 10, 20, 30… in their current Item order, and writes
        /// only the rows whose number changes.
        /// </summary>
        public void CalcularActualizarItems(int IdEntrada)
        {
            try
            {
                IList<PortEntryDetail> list = new List<PortEntryDetail>();
                PortEntryDetail obj = new PortEntryDetail();
                int _contador = 10;
                obj.IdPortEntry = IdEntrada;
                // Sorting first keeps the relative order. For example, items 10, 30 and 50 become
                // 10, 20 and 30, with two updates.
                list = SelectPortEntryDetailByIdHeader(obj).OrderBy(x => x.Item).ToList();
                if (list.Count > 0)
                {
                    foreach (var x in list)
                    {
                        // One obj is reused for every update. Its IdPortEntryDetail and Item are
                        // set before each call. Each update logs and swallows its own errors, so
                        // one failure does not stop the loop.
                        if (x.Item != _contador)
                        {
                            obj.IdPortEntryDetail = x.IdPortEntryDetail;
                            obj.Item = _contador;
                            this.UpdatePortEntryDetailItem(obj);
                        }
                        _contador = _contador + 10;
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogBLL.InsertErrorLog(exc, li);
            }
        }
        #endregion
    }
}
