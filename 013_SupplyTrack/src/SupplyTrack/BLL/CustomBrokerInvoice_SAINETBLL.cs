using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Collections;
using System.Linq;

namespace SupplyTrack.BLL
{
    public class CustomBrokerInvoice_SAINETBLL : GenericBLL<CustomBrokerInvoice_OBRILIO, CustomBrokerInvoice_SAINETDAL, Int32, CustomBrokerInvoice_OBRILIOFinder>
    {
        /// <summary>
        /// Constructor que recibe la información de inicio de sesión.
        /// </summary>
        /// <param name="li">Objeto tipo LoginInfo</param>
        public CustomBrokerInvoice_SAINETBLL(LoginInfo li)
            : base(li)
        { }



        /// <summary>
        /// Método Select para los objetos que reciben una acción de negocio.
        /// </summary>
        /// <param name="param">Objeto de busqueda como el que se ocupa en los métodos Select normales.</param>
        /// <returns>Lista genérica generada con el objeto al que corresponde el BLL.</returns>
        public override IList<CustomBrokerInvoice_OBRILIO> Select(CustomBrokerInvoice_OBRILIOFinder param)
        {
            IList<CustomBrokerInvoice_OBRILIO> retList = new List<CustomBrokerInvoice_OBRILIO>();
            CustomBrokerInvoice_OBRILIO cbi = new CustomBrokerInvoice_OBRILIO();

            IList returnObject = SelectCustomBrokerInvoice_SAINETDAL(param);

            CatalogFinder catalogFinder = new CatalogFinder();
            catalogFinder.Culture = "es";

            foreach (Object obj in returnObject)
            {
                if (obj is CustomBrokerInvoiceHeader_OBRILIO)
                    cbi.Headers.Add(obj as CustomBrokerInvoiceHeader_OBRILIO);

                else if (obj is CustomBrokerInvoiceRetention_OBRILIO)
                    cbi.Retentions.Add(obj as CustomBrokerInvoiceRetention_OBRILIO);

                else if (obj is CustomBrokerInvoiceDetail_OBRILIO)
                    cbi.Details.Add(obj as CustomBrokerInvoiceDetail_OBRILIO);

                else if (obj is CustomBrokerInvoiceDetailTax_OBRILIO)
                    cbi.DetailsTaxes.Add(obj as CustomBrokerInvoiceDetailTax_OBRILIO);
            }


            List<CatPaymentCondition> pcl = (List<CatPaymentCondition>)SelectCatPaymentConditionDAL(catalogFinder);
            cbi.PaymentFormsCatalog = pcl.ConvertAll(pc => new PaymentForm_OBRILIO(pc));

            List<CatRetention> catalogRetentions = (List<CatRetention>)SelectCatRetentionDAL(catalogFinder);
            cbi.RetentionsCatalog = catalogRetentions.ConvertAll(r => new Retention_OBRILIO(r));



            retList.Add(cbi);
            return retList;
        }

        public void ConfirmTransference(CustomBrokerInvoice_OBRILIOFinder param)
        {
            try
            {
                mapper.BeginTransaction();
                ConfirmTransferenceCustomBrokerInvoice_SAINETDAL(param);
                mapper.CommitTransaction();
            }
            catch (Exception exception)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw exception;
            }
        }

        /// <summary>
        /// Método para confirmar la transferencia de una factura hacia OBRILIO.
        /// </summary>
        /// <param name="param">Tipo de dato CustomBrokerInvoice_OBRILIOFinder para indicar que factura y a donde se debe actualizar el mensaje de confirmación.</param>
        private void ConfirmTransferenceCustomBrokerInvoice_SAINETDAL(CustomBrokerInvoice_OBRILIOFinder param)
        {
            CustomBrokerInvoice_SAINETDAL cbiDAL = new CustomBrokerInvoice_SAINETDAL();
            cbiDAL.Map = mapper;
            cbiDAL.ConfirmTransference(param);
        }

        /// <summary>
        /// Método para seleccionar con el DAL todas las factura 
        /// </summary>
        /// <param name="finder"></param>
        /// <returns>Lista con los objetos de la factura obtenidos del DAL.</returns>
        private IList SelectCustomBrokerInvoice_SAINETDAL(CustomBrokerInvoice_OBRILIOFinder finder)
        {
            CustomBrokerInvoice_SAINETDAL cbiDAL = new CustomBrokerInvoice_SAINETDAL();
            cbiDAL.Map = mapper;
            return cbiDAL.SelectForOBRILIO(finder);
        }
        private IList<CatRetention> SelectCatRetentionDAL(CatalogFinder catalogFinder)
        {
            CatRetentionDAL catRetentionDAL = new CatRetentionDAL();
            catRetentionDAL.Map = mapper;
            return catRetentionDAL.Select(catalogFinder);
        }
        private IList<CatPaymentCondition> SelectCatPaymentConditionDAL(CatalogFinder catalogFinder)
        {
            CatPaymentConditionDAL catRetentionDAL = new CatPaymentConditionDAL();
            catRetentionDAL.Map = mapper;
            return catRetentionDAL.Select(catalogFinder);
        }
    }
}
