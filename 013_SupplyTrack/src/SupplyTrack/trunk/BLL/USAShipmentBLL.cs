/*
 * Reads, updates and builds USA shipment records. Reads and updates pass straight to a new
 * USAShipmentDAL. GenerateWithDefaults builds an unsaved record from the company settings and the
 * given partial shipment. The partial's Compra flag chooses between the import and export sets of
 * default ports, entry type, invoice type, consignee and person in charge. The inherited li login
 * data supplies the company id and culture to the helper BLL objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class USAShipmentBLL : GenericBLL<USAShipment, USAShipmentDAL, int, USAShipment>
    {
        public USAShipmentBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {
            
        }

        /// <summary>
        /// Looks the shipment up by the partial shipment id and returns whatever the DAL gives
        /// back, unchanged.
        /// </summary>
        public USAShipment SelectUSAShipmentByIdShipment(int IdPartialShipment)
        {
            USAShipmentDAL dal = new USAShipmentDAL();           
            USAShipment objShipment = dal.SelectUSAShipmentByIdShipment(IdPartialShipment);            
            return objShipment;
        }

        public USAShipment GenerateWithDefaults(int IdPartialShipment)
        {   
            Settings objSettings = new Settings();
            SettingsBLL settingBll = new SettingsBLL(li);
            USAShipment objUsaShipment = new USAShipment();             
            
                     // Replaces the empty Settings object with the defaults stored for the
                     // logged-in company.
                     objSettings = settingBll.SelectCompany(li.IdCompany);               
            //gets the partial shipment and the header of the shipment
            PedimentoBLL pedimentoBll = new PedimentoBLL(li);
            PartialShipmentBLL partBll = new PartialShipmentBLL(li);
            // If this Select returns null, the next line throws when it reads IdPrepedimento.
            PartialShipment objPartial = partBll.Select(IdPartialShipment);            
            Pedimento objPedimento = pedimentoBll.Select(objPartial.IdPrepedimento);
            
            //selects transport type
            TransportTypeBLL transportBll = new TransportTypeBLL(li);
            IList<TransportType> lst;
            TransportType objTransportF = new TransportType();            
            objTransportF.Culture = this.li.Culture;
            


            // When Compra is true, every default comes from the Imp settings; otherwise every
            // default comes from the Exp settings.
            if (objPartial.Compra)
            {
                objUsaShipment.IdPortEntryCode =  objSettings.IdDefaultPortEntryCodeImp;
                objUsaShipment.IdPortArrivalCode = objSettings.IdDefaultPortArrivalCodeImp;
                objUsaShipment.IdPortLading = objSettings.IdDefaultPortLadingImp;
                objUsaShipment.IdPortDestinationCode = objSettings.IdDefaultPortDestinationImp;
                objUsaShipment.IdEntryType = objSettings.IdDefaultEntryTypeImp;
                objUsaShipment.IdInvoiceType = objSettings.IdDefaultInvoiceTypeImp;
                objUsaShipment.IdConsignee = objSettings.ConsigneeIdEntidad_Imp;
            }
            else
            {
                objUsaShipment.IdPortEntryCode = objSettings.IdDefaultPortEntryCodeExp;
                objUsaShipment.IdPortArrivalCode = objSettings.IdDefaultPortArrivalCodeExp;
                objUsaShipment.IdPortLading = objSettings.IdDefaultPortLadingExp;
                objUsaShipment.IdPortDestinationCode = objSettings.IdDefaultPortDestinationExp;
                objUsaShipment.IdEntryType = objSettings.IdDefaultEntryTypeExp;
                objUsaShipment.IdInvoiceType = objSettings.IdDefaultInvoiceTypeExp;
                objUsaShipment.IdConsignee = objSettings.ConsigneeIdEntidad_Exp;

            }


            // The filter carries only the user's culture, and the loop keeps the first type whose
            // CodeUSA is 30. If no type matches, IdTransportType keeps its default value.
            lst = transportBll.SelectUSATransportType(objTransportF);
            foreach (TransportType t in lst)
            {
                //guarda el tipo de transporte fijo codigo 30.
                if (t.CodeUSA == 30)
                {
                    objUsaShipment.IdTransportType = t.IdTransportType;
                    break;
                }
            }
            
            //asigna la fecha de llegada y manifiesto           
            objUsaShipment.ArrivalDate = DateTime.Today;
            objUsaShipment.ManifestDate = DateTime.Today;
            //asigna la pesona a cargo
            objUsaShipment.PersonInCharge = objPartial.Compra ? objSettings.PersonInChargeIMP : objSettings.PersonInChargeEXP;
            
            // The record is only built here and is not saved; the caller must persist it.
            return objUsaShipment;
        }

        /// <summary>
        /// Sends the record to a new USAShipmentDAL to be written back.
        /// </summary>
        public void UpdateUSAShipment(USAShipment objUSAShipment)
        {
            USAShipmentDAL dal = new USAShipmentDAL();
            dal.UpdateUSAShipment(objUSAShipment);
        }
    }
}
