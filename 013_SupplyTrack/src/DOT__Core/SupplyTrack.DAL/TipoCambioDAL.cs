using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
   public class TipoCambioDAL : GenericDAL<TipoCambio, int, TipoCambioFinder>
    {
       public TipoCambioDAL()
            : base()
        {
            this.selectString = "SelectTipoCambio";
            this.selectObjectString = "SelectObjectTipoCambio";
            this.insertString = "InsertObjectTipoCambio";
            this.physicalDeleteString = "PhysicalDeleteObjectTipoCambio";
            this.updateString = "UpdateObjectTipoCambio";
        }
       
        /// <summary>
        /// Selecciona un Tipo de cambio dada una fecha
        /// </summary>
        /// <param name="finder">Objeto Finder</param>
        /// <returns>Objeto TipoCambio</returns>
       public TipoCambio SelectExistExchangeRate(TipoCambioFinder finder)
        {
            this.selectString = "SelectExisteTipoCambio";
            try
            {
                return (TipoCambio)this.mapper.QueryForObject(this.selectString, finder);
            }
            catch (Exception ex)
            {

                throw new Exception("Error Tier DAL Class: TipoCambioDal Method: SelectExistExchangeRate" + ex.Message);
            }
           
        }

       /// <summary>
       /// Obtiene el Ultimo Tipo de Cambio
       /// </summary>
       /// <param name="objTipoCambioFinder">Objeto Finder</param>
       /// <returns>Objeto TipoCambio</returns>
       public TipoCambio SelectLastTipoCambio(TipoCambioFinder objTipoCambioFinder)
       {
           try
           {
               if (this.mapper == null) this.mapper = Mapper.Instance();
               return (TipoCambio)this.mapper.QueryForObject("SelectLastTipoCambio", objTipoCambioFinder);
           }
           catch (Exception ex)
           {
               throw new Exception("Error Tier DAL Class: TipoCambioDal Method: SelectExistExchangeRate" + ex.Message);
           }
       }

       /// <summary>
       /// Selecciona El Tipo de Cambio que inicie el rango de Cruce
       /// </summary>
       /// <param name="param">TipoCambioFinder</param>
       /// <returns>TipoCambio</returns>
       public IList<TipoCambio> SelectDateStartCross(TipoCambioFinder param)
       {
           if (this.mapper == null) this.mapper = Mapper.Instance();

           IList<TipoCambio> objList = this.mapper.QueryForList<TipoCambio>("SelectDateStartCross", param);


           return objList;
       }

       /// <summary>
       /// Selecciona El Tipo de Cambio que finaliza el rango de Cruce
       /// </summary>
       /// <param name="param">TipoCambioFinder</param>
       /// <returns>TipoCambio</returns>
       public IList<TipoCambio> SelectDateEndCross(TipoCambioFinder param)
       {
           if (this.mapper == null) this.mapper = Mapper.Instance();

           IList<TipoCambio> objList = this.mapper.QueryForList<TipoCambio>("SelectDateEndCross", param);


           return objList;
       }
       /// <summary>
       /// Selecciona El Tipo de Cambio que finaliza el rango de Cruce
       /// </summary>
       /// <param name="param">TipoCambioFinder</param>
       /// <returns>TipoCambio</returns>
       public IList<TipoCambio> SelectDateRangeLess(TipoCambioFinder param)
       {
           if (this.mapper == null) this.mapper = Mapper.Instance();

           IList<TipoCambio> objList = this.mapper.QueryForList<TipoCambio>("SelectDateRangeLess", param);


           return objList;
       }

       public TipoCambio SelectLastExchangeRateBeforeDate(TipoCambioFinder param)
       {
           if (this.mapper == null) this.mapper = Mapper.Instance();

           IList<TipoCambio> objList = this.mapper.QueryForList<TipoCambio>("SelectLastExchangeRateBeforeDate", param);

           if (objList.Count > 0)
           {
               return objList[0];
           }
           else {
               return null;
           }
          


       }

       /// <summary>
       /// Actualiza el campo Valor de un Tipo de Cambio dada una fecha y tipo de moneda
       /// </summary>
       /// <param name="obj">Objeto TipoCambio</param>
       /// <returns>Numero de registros actualizados</returns>
       public int UpdateValueTipoCambio(TipoCambio obj)
       {
           this.updateString = "UpdateValueTipoCambio";
           try
           {
               int UpdatedRows = this.mapper.Update(updateString, obj);

               return UpdatedRows;
           }
           catch (Exception ex)
           {

               throw new Exception("Error Tier DAL Class: TipoCambioDal Method: UpdateValueTipoCambio" + ex.Message);
           }

       }

       public void InsertaTipoCambio(TipoCambio obj)
       {
           try
           {
              this.mapper.Insert("InsertaTipoCambio",obj);
           }
           catch (Exception ex)
           {

               throw new Exception("Error Tier DAL Class: TipoCambioDal Method: UpdateValueTipoCambio" + ex.Message);
           }

       }

       /// <summary>
       /// Selecciona el Tipo de Cambio dado un rango de fechas (Menores a la Fecha de Filtro) y Moneda
       /// </summary>
       /// <param name="objTipoCambioFinder">Objeto TipoCambio</param>
       /// <returns>Objeto TipoCambio</returns>
       public TipoCambio SelectExchangeRateRangeDate(TipoCambio objTipoCambioFinder)
       {
           try
           {
               if (this.mapper == null) this.mapper = Mapper.Instance();
               return (TipoCambio)this.mapper.QueryForObject("SelectExchangeRateRangeDate", objTipoCambioFinder);
           }
           catch (Exception ex)
           {

               throw new Exception("Error Tier DAL Class: TipoCambioDal Method: SelectExchangeRateRangeDate" + ex.Message);
           }

       }
        
    }
}
