/*
 * Business rules for payments: thin wrappers over PaymentDAL that share this instance's mapper and
 * wrap failures, plus reconciliation of customer payments against supplier payments.
 * SelectCustomerAndSupplierPayments loads both sides through the same finder and converts every
 * payment into its invoice's currency with getConvertedPayment. It then marks matches per invoice
 * and filters the result by the requested match type. getConvertedPayment loads the invoice and
 * may look up an exchange rate for every payment, so each loaded payment costs extra queries.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Web;
using System.Linq;

namespace SupplyTrack.BLL
{
    public class PaymentBLL : GenericBLL<Payment, PaymentDAL, int, PaymentFinder>
    {
        #region Constructor

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="info"></param>
        public PaymentBLL(LoginInfo info)
            : base(info)
        {
        }

        #endregion

        #region Methods

        public Payment SelectObjectPaymentDocumentType(PaymentFinder finder)
        {
            try
            {
                PaymentDAL objPaymentDAL = new PaymentDAL();
                objPaymentDAL.Map = this.mapper;

                return objPaymentDAL.SelectObjectPaymentDocumentType(finder);
            }
            catch (Exception ex)
            {
                // The wrappers rethrow any failure as SupplyTrackUnhandledException carrying the
                // connection, the user login and the current request URL, so they expect to run
                // inside a web request.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public IList<Payment> SelectTempPayments()
        {
            try
            {
                PaymentDAL objPaymentDAL = new PaymentDAL();
                objPaymentDAL.Map = this.mapper;

                return objPaymentDAL.SelectTempPayments();
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Selecciona los registros de la tabla pay que corresponden a los pagos con los invoicesId que se pasan en finder.
        /// </summary>
        /// <param name="finder"></param>
        public IList<Payment> SelectPaymentsXInvoicesId(PaymentFinder finder)
        {
            try
            {
                PaymentDAL objPaymentDAL = new PaymentDAL();
                objPaymentDAL.Map = this.mapper;

                return objPaymentDAL.SelectPaymentsXInvoicesId(finder);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Both ref lists are outputs. With PaymentType.All they are replaced; for Match or
        /// NotMatch the selected payments are appended, so callers must pass non-null lists that
        /// accept Add. Any other PaymentDifferencesType leaves them untouched.
        /// </summary>
        public void SelectCustomerAndSupplierPayments(PaymentFinder objPaymentFinder,
                                                          ref IList<Payment> lstPaymentCustomer,
                                                          ref IList<Payment> lstPaymentSupplier)
        {
            try
            {
                PaymentDAL paymentDAL = new PaymentDAL();
                PaymentFinder finder = new PaymentFinder();
                Factura objInvoiceAR = new Factura();
                Factura objInvoiceAP = new Factura();

                int idPaymentConciliationFile = objPaymentFinder.IdPaymentConciliationFile;
                IList<Payment> lstCustomerPayment = new List<Payment>();
                IList<Payment> lstSupplierPayment = new List<Payment>();                
                int i = -1;                

                paymentDAL.Map = this.mapper;
                // Customer payments are loaded with the conciliation file filter set to -1. The
                // caller's value is put back before the supplier query.
                objPaymentFinder.IdPaymentConciliationFile = -1;
                lstCustomerPayment = paymentDAL.Select(objPaymentFinder);
                for (i = 0; i < lstCustomerPayment.Count; i++) lstCustomerPayment[i] = this.getConvertedPayment(lstCustomerPayment[i]);

                objPaymentFinder.IdPaymentConciliationFile = idPaymentConciliationFile;

                // The supplier query reuses the finder with the supplier date range copied over
                // the payment dates, and these stay changed on the caller's finder after the call.
                objPaymentFinder.PaymentDateFrom = objPaymentFinder.PaymentSupplierDateFrom;
                objPaymentFinder.PaymentDateTo = objPaymentFinder.PaymentSupplierDateTo;
                lstSupplierPayment = paymentDAL.Select(objPaymentFinder);
                for (i = 0; i < lstSupplierPayment.Count; i++) lstSupplierPayment[i] = this.getConvertedPayment(lstSupplierPayment[i]);

                foreach (Payment objCustomerPayment in lstCustomerPayment)
                {
                    if (!objCustomerPayment.Match)
                    {
                        // Sums the supplier side: converted supplier payments for this invoice
                        // within the requested conciliation file. The next sum takes customer
                        // payments for the invoice with file -1. Sum skips null values and gives 0
                        // when nothing matches.
                        decimal? sumCustomerPayment = lstSupplierPayment.Where(payment => (payment.IdInvoice == objCustomerPayment.IdInvoice) &&
                                                                                              (payment.IdPaymentConciliationFile == idPaymentConciliationFile)).
                                                                                                    Select(payment => payment.ConvertedPayment).Sum();

                        decimal? sumSupplierPayment = lstCustomerPayment.Where(payment => (payment.IdInvoice == objCustomerPayment.IdInvoice) &&
                                                                                              (payment.IdPaymentConciliationFile == -1)).
                                                                                                    Select(payment => payment.ConvertedPayment).Sum();

                        // Example: unmatched customer payments of 300 and 200 on invoice 7, and
                        // one supplier payment of 500 on invoice 7 in the requested file, give 500
                        // on both sides, so every payment of invoice 7 in both lists is marked
                        // matched.
                        if ((sumCustomerPayment.HasValue) && (sumSupplierPayment.HasValue) && (sumCustomerPayment.Value == sumSupplierPayment.Value))
                        {
                            foreach (Payment objPayment in lstCustomerPayment)
                            {
                                if (objPayment.IdInvoice == objCustomerPayment.IdInvoice) objPayment.Match = true;
                            }

                            foreach (Payment objPayment in lstSupplierPayment)
                            {
                                if (objPayment.IdInvoice == objCustomerPayment.IdInvoice) objPayment.Match = true;
                            }
                        }
                        else
                        {
                            //Concilian las claves de pago por IdInvoice
                            foreach (Payment supplierPayment in lstSupplierPayment)
                            {
                                // When the invoice totals differ, payments are paired on invoice,
                                // reference number and raw Amount rather than the converted value.
                                // One customer payment can mark several supplier payments that
                                // share those keys.
                                if ((objCustomerPayment.IdInvoice == supplierPayment.IdInvoice) &&
                                    (objCustomerPayment.ReferenceNumber == supplierPayment.ReferenceNumber) &&
                                    (objCustomerPayment.Amount == supplierPayment.Amount))
                                {
                                    supplierPayment.Match = objCustomerPayment.Match = true;
                                }
                            }
                        }
                    }
                }

                if (objPaymentFinder.PaymentDifferencesType == (int)PaymentType.All)
                {
                    lstPaymentCustomer = lstCustomerPayment;
                    lstPaymentSupplier = lstSupplierPayment;
                }
                else 
                {
                    foreach (Payment objPayment in lstCustomerPayment)
                    {
                        if ((objPaymentFinder.PaymentDifferencesType == (int)PaymentType.NotMatch) && (!objPayment.Match) ||
                            (objPaymentFinder.PaymentDifferencesType == (int)PaymentType.Match) && (objPayment.Match))
                        {
                            lstPaymentCustomer.Add(objPayment);
                        }
                    }

                    foreach (Payment objPayment in lstSupplierPayment)
                    {
                        if ((objPaymentFinder.PaymentDifferencesType == (int)PaymentType.NotMatch) && (!objPayment.Match) ||
                            (objPaymentFinder.PaymentDifferencesType == (int)PaymentType.Match) && (objPayment.Match))
                        {
                            lstPaymentSupplier.Add(objPayment);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Returns the same Payment object after setting its conversion fields. If the payment
        /// currency equals the invoice currency, the rate is 1 and ConvertedPayment equals Amount.
        /// Otherwise the latest rate from payment currency to invoice currency is looked up for the
        /// payment date, or for today when the date is null. Both lookups use a new LoginInfo, not
        /// this instance's.
        /// </summary>
        Payment getConvertedPayment(Payment objPayment)
        {
            LoginInfo loginInfo = new LoginInfo();
            TipoCambioBLL bllTipoCambio = new TipoCambioBLL(loginInfo);
            TipoCambioFinder finder = new TipoCambioFinder();
            FacturaBLL bllFactura = new FacturaBLL(loginInfo);
            Factura obkInvoice = new Factura();
            IList<TipoCambio> exchangeRateList = new List<TipoCambio>();
            TipoCambio objExchangeRate = new TipoCambio();

            obkInvoice = bllFactura.Select(objPayment.IdInvoice);

            finder.IdMonedaOrigen = objPayment.IdPaymentCurrency;
            finder.IdMonedaDestino = obkInvoice.IdMoneda;
            finder.FechaBusqueda = (objPayment.Date != null) ? objPayment.Date.GetValueOrDefault() : DateTime.Today;

            if (objPayment.IdPaymentCurrency == obkInvoice.IdMoneda)
            {
                objPayment.ExchangeRateFound = true;
                objPayment.PaymentCurrencyChange = 1;
                objPayment.ConvertedPayment = objPayment.Amount;
                return objPayment;
            }

            // If no rate comes back, ConvertedPayment and the flags keep whatever values the
            // payment already had.
            objExchangeRate = bllTipoCambio.SelectLastTipoCambio(finder);

            if (objExchangeRate != null)
            {
                // The rate counts as found only if the payment date equals the rate's start date,
                // or falls from start to end inclusive when an end date exists.
                if ((objPayment.Date != null) &&
                    (objExchangeRate.FechaInicial != null) &&
                    ((objPayment.Date.Value == objExchangeRate.FechaInicial.Value) ||
                     ((objExchangeRate.FechaFinal != null) &&
                      (objPayment.Date.Value >= objExchangeRate.FechaInicial.Value) &&
                      (objPayment.Date.Value <= objExchangeRate.FechaFinal.Value))))
                {
                    objPayment.ExchangeRateFound = true;
                    objPayment.PaymentCurrencyChange = objExchangeRate.TipoDeCambio;
                }

                // The amount is converted even when the rate's dates do not cover the payment; in
                // that case ExchangeRateFound is not set to true here. Example: Amount 100 at rate
                // 20 gives ConvertedPayment 2000.
                objPayment.ConvertedPayment = objPayment.Amount * objExchangeRate.TipoDeCambio;
            }

            return objPayment;
        }

        /// <summary>
        /// Elimina permanentemente los pagos de la tabla temporal.
        /// </summary>
        public void PhysicalDeleteTempPayments()
        {
            // The DAL is built and bound to the shared mapper before the try, so only the delete
            // call itself is wrapped.
            PaymentDAL paymentDAL = new PaymentDAL();
            paymentDAL.Map = mapper;

            try
            {
                paymentDAL.PhysicalDeleteTempPayments();
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        #endregion
    }
}
