/*
 * Business-layer class for InvoiceXImportExportForm records and their mass-loading rows. Every
 * method forwards its argument to one DAL instance owned by the object and returns the DAL result
 * unchanged. No mapper is set and no exceptions are caught, so data-layer errors reach the caller
 * as thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using IBatisNet.Common.Exceptions;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    [System.ComponentModel.DataObject]
    public class InvoiceXImportExportFormBLL : GenericBLL<SupplyTrack.Objects.InvoiceXImportExportForm, SupplyTrack.DAL.InvoiceXImportExportFormDAL, System.Int32, SupplyTrack.Objects.InvoiceXImportExportForm>
    {
        /// <summary>
        /// Created once with each BLL and shared by all the methods below.
        /// </summary>
        private SupplyTrack.DAL.InvoiceXImportExportFormDAL objInvoiceXImportExportFormDAL = new SupplyTrack.DAL.InvoiceXImportExportFormDAL();

        public InvoiceXImportExportFormBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// Returns the mass-loading rows stored under one processing-file id.
        /// </summary>
        public IList<DataMassLoading_InvoiceXImportExportForm> SelectDataMassLoadingInvoiceXImportExportFormByIdProcessingFile(int IdProcessingFile)
        {
            return objInvoiceXImportExportFormDAL.SelectDataMassLoadingInvoiceXImportExportFormByIdProcessingFile(IdProcessingFile);
        }
        
        public void DeleteDataMassLoading_InvoiceXImportExportForm(int IdDataMassLoading_InvoiceXImportExportForm)
        {
            objInvoiceXImportExportFormDAL.DeleteDataMassLoading_InvoiceXImportExportForm(IdDataMassLoading_InvoiceXImportExportForm);
        }

        public DataMassLoading_InvoiceXImportExportForm SelectFirstDML(int IdProcess)
        {
            return objInvoiceXImportExportFormDAL.SelectFirstDML(IdProcess);
        }

        public void UpdateDataMassLoading_InvoiceXImportExportForm(DataMassLoading_InvoiceXImportExportForm objDML_Invoice)
        {
            objInvoiceXImportExportFormDAL.UpdateDataMassLoading_InvoiceXImportExportForm(objDML_Invoice);
        }

        /// <summary>
        /// Returns the DAL's integer result as is; its meaning is set in the data layer.
        /// </summary>
        public int  ExisteInvoiceXImportExportForm(InvoiceXImportExportForm objIXIEF)
        {
            return objInvoiceXImportExportFormDAL.ExisteInvoiceXImportExportForm(objIXIEF);
        }        
    }
}
