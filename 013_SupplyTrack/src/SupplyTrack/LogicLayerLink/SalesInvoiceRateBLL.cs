/*
 * Business logic for sales invoice rates: it reads the company's rate for a date and checks
 * whether a rate may be saved when other records match it.
 */
using System;



using System.Collections.Generic;

using System.Collections;



using SupplyTrack.DAL;

using SupplyTrack.Objects;

using SupplyTrack.Exceptions;

using SupplyTrack.Enums;

using System.Web;



namespace SupplyTrack.BLL

{
    public class SalesInvoiceRateBLL : GenericBLL<SalesInvoiceRate, SalesInvoiceRateDAL, int, SalesInvoiceRate>

    {

        #region Constructors

        public SalesInvoiceRateBLL(LoginInfo obj_li)

            : base(obj_li)

        {

        }

        #endregion



        public decimal GetRate(DateTime p_Date)

        {

            SalesInvoiceRateDAL _SalesInvoiceRateDal = new SalesInvoiceRateDAL();

            // The company always comes from the login, never from the caller.
            return _SalesInvoiceRateDal.SelectRate(li.IdCompany, p_Date);

        }



        public bool ValidateRate(SalesInvoiceRate p_objSalesInvoiceRate)

        {

            SalesInvoiceRateDAL _SalesInvoiceRateDal = new SalesInvoiceRateDAL();

            IList<SalesInvoiceRate> _Rates = _SalesInvoiceRateDal.SelectRatesToValidate(p_objSalesInvoiceRate);

            if (_Rates.Count == 0)

            {

                return true;

            }



            // A single match counts as valid only when it is the record being edited. Example:
            // editing rate 7 with matches [7] gives true, while [7, 9] or [5] gives false.
            if (_Rates.Count == 1 && _Rates[0].Id_SalesInvoiceRate == p_objSalesInvoiceRate.Id_SalesInvoiceRate)

            {

                return true;

            }



            return false;

        }

        

    }

}
