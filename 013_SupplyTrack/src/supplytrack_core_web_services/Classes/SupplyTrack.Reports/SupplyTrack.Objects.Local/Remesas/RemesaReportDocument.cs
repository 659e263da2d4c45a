/*
 * Holds five report fields for one remesa as plain read/write properties over protected fields,
 * with no logic beyond storage.
 */
using System;

 namespace SupplyTrack.Objects
 {
     public class RemesaReportDocument
     {
         public Int32 IdRemesa 
         {
             get { return idRemesa; }
             set { idRemesa = value; }
         }
         public String NumeroPedimento 
         {
             get { return numeroPedimento; }
             set { numeroPedimento = value; }
         }
         public String VehicleNumber 
         {
             get { return vehicleNumber; }
             set { vehicleNumber = value; }
         }
         public String CAAT 
         {
             get { return caat; }
             set { caat = value; }
         }
         public String VehicleNumPedCAAT 
         {
             get { return vehicleNumPedCAAT; }
             set { vehicleNumPedCAAT = value; }
         }

         /// <summary>
         /// -1 marks an unset id, and the strings start empty rather than null. VehicleNumPedCAAT
         /// is stored separately and is not built from the other three values.
         /// </summary>
         protected Int32 idRemesa = -1;
         protected String numeroPedimento = String.Empty;
         protected String vehicleNumber = String.Empty;
         protected String caat = String.Empty;
         protected String vehicleNumPedCAAT = String.Empty;
     }
 }
