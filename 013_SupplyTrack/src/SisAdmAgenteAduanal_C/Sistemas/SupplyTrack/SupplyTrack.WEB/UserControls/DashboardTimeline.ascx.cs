/*
 * Renders one shipment's traffic timeline inside a single update panel: a row of status icons, a
 * progress bar of joints and segments, and captions for each segment. The containing page calls
 * LoadTimeline with a shipment id. That method loads the shipment once, then fills the icons, the
 * bar and the segment captions from that record and from a multi-table data set requested per
 * language. The Status string ("1" to "8", plus "7.a" and "7.b") decides how far the bar is
 * painted and how many segments get captions; each later status also loads every earlier segment.
 * Data values are HTML-encoded through Html before they become label text. Tooltips are copied
 * from the final label texts at the end, and then the panel is refreshed.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;
using System.Linq;

namespace SupplyTrack.WEB.UserControls
{
    public partial class DashboardTimeline : System.Web.UI.UserControl
    {
        /// <summary>
        /// Only the first request sets the static captions from the resource file. No shipment data
        /// is loaded here, so the timeline is filled only when the containing page calls
        /// LoadTimeline.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                CargarRecursos();
            }

        }

        /// <summary>
        /// These four captions are also hidden, blanked or rewritten later by CargarTramoPEPOS,
        /// CargarTramoPOSPDA and CargarTramosPDA when those segments load.
        /// </summary>
        private void CargarRecursos()
        {
            // The Embarcado and Arribo captions set here are assigned again by the segment loaders
            // once their dates are present.
            lblEmbarcadoPEPOS.Text = (Resources.SupplyTrack.DashboardEmbarcado);
            lblArriboPOSPDA.Text = (Resources.SupplyTrack.DashboardFechaArribo);
            lblFechaBodegaPDA.Text = (Resources.SupplyTrack.DashboardTraficoDateDFI);
            lblPedimentoPDA.Text = (Resources.SupplyTrack.Pediment_Only);
        }

        /// <summary>
        /// Index is kept in view state as a string so it survives postbacks. When nothing has been
        /// stored, the "0" fallback makes the getter return 0. In this control it is only written
        /// by LoadTimeline.
        /// </summary>
        public int Index
        {
            get { return Convert.ToInt32((this.ViewState["Index"] ?? "0").ToString()); }
            set { this.ViewState["Index"] = value.ToString(); }
        }

        /// <summary>
        /// This is the entry point for the containing page, and the call order matters. Icons, bar
        /// and segment captions must all run before Etiquetascontooltip, because that method copies
        /// the final label texts into tooltips. UpdatePanels goes last so the refreshed panel
        /// carries every change made above.
        /// </summary>
        public void LoadTimeline(int IdShipmentTrafico, int index)
        {
            this.Index = index;
            var LoginInfo = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            ShipmentTraficoBLL oShipmentTraficoBLL = new ShipmentTraficoBLL(LoginInfo);
            // The shipment is read once and passed to every helper, which all use its id and
            // Status string. CargarIconos and CargarInformacionTramo still build their own BLL
            // instances from the current login.
            ShipmentTrafico objST = oShipmentTraficoBLL.SelectShipmentByID(IdShipmentTrafico);

            /*1 DASHBOARD TIMELINE ESTATUS TRAFICO*/
            CargarIconos(objST);

            /*2 BARRA SEGUIMIENTO TRAFICO*/
            CargarBarraSeguimiento(objST);

            /*3 Informacion DASHBOARD TIMELINE ESTATUS TRAFICO*/
            CargarInformacionTramo(objST);

            Etiquetascontooltip();
            UpdatePanels();
        }

        /// <summary>
        /// Explicitly asks the timeline update panel to re-render, so the changes made in this load
        /// reach the browser in a partial postback.
        /// </summary>
        private void UpdatePanels()
        {
            updTimeline.Update();
        }

        #region Carga de Iconos.

        /* Proceso que carga los iconos en la barra de seguimiento. */
        private void CargarIconos(ShipmentTrafico objST)
        {
            var LoginInfo = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            ShipmentTraficoBLL oShipmentTraficoBLL = new ShipmentTraficoBLL(LoginInfo);
 

            // The business layer returns icon paths for nine timeline slots, keyed by shipment id
            // and status; an empty string means the slot is hidden. Any count other than nine
            // leaves all seven images untouched, keeping whatever URL and style they already had.
            var listIconos = oShipmentTraficoBLL.StatusIconsTrafico(objST.IdShipmentTrafico, objST.Status);
            // Seven images cover nine entries. Images 1 to 4 map one-to-one to entries 0 to 3, and
            // image 7 maps to entry 8. Images 5 and 6 each choose from a pair of entries.
            if (listIconos.Count == 9)
            {
                #region Iconos
                //ICONO PICK UP
                if (!string.IsNullOrEmpty(listIconos[0]))
                {
                    imgIconoEstatusTrafico1.ImageUrl = listIconos[0];
                    imgIconoEstatusTrafico1.Style.Add("display", "initial");                  
                }
                else
                    imgIconoEstatusTrafico1.Style.Add("display", "none");
                // ICONO INICIO EN TRANSITO
                if (!string.IsNullOrEmpty(listIconos[1]))
                {
                    imgIconoEstatusTrafico2.ImageUrl = listIconos[1];
                    imgIconoEstatusTrafico2.Style.Add("display", "initial");
                    // The same width and margin rule for the Aereo icon path is repeated for
                    // images 2, 4 and 6. A change to icon sizes has to be made in every copy.
                    if (listIconos[1].Equals("~/WEB/Images/SVG_Dashboard/icono_trafico_Aereo.svg"))
                    {
                        imgIconoEstatusTrafico2.Style.Add("width", "30px");
                        imgIconoEstatusTrafico2.Style.Add("margin-left", "-15px");
                    }
                    else {
                        imgIconoEstatusTrafico2.Style.Add("width", "22px");
                        imgIconoEstatusTrafico2.Style.Add("margin-left", "-10px");

                    }
                  
                }
                else
                {
                    imgIconoEstatusTrafico2.Style.Add("display", "none");
                }

                // ICONO EMBARQUE
                if (!string.IsNullOrEmpty(listIconos[2]))
                {
                    imgIconoEstatusTrafico3.ImageUrl = listIconos[2];
                    imgIconoEstatusTrafico3.Style.Add("display", "initial");
                }
                else
                {
                    imgIconoEstatusTrafico3.Style.Add("display", "none");
                }

                // ICONO FIN EN TRANSITO
                if (!string.IsNullOrEmpty(listIconos[3]))
                {
                    imgIconoEstatusTrafico4.ImageUrl = listIconos[3];
                    imgIconoEstatusTrafico4.Style.Add("display", "initial");
                    if (listIconos[3].Equals("~/WEB/Images/SVG_Dashboard/icono_trafico_Aereo.svg"))
                    {
                        imgIconoEstatusTrafico4.Style.Add("width", "30px");
                        imgIconoEstatusTrafico4.Style.Add("margin-left", "-15px");
                    }
                    else {
                        imgIconoEstatusTrafico4.Style.Add("width", "22px");
                        imgIconoEstatusTrafico4.Style.Add("margin-left", "-10px");

                    }
                    
                }
                else
                {
                    imgIconoEstatusTrafico4.Style.Add("display", "none");
                }

              
                // ICONO ARRIBO 
                if (!string.IsNullOrEmpty(listIconos[4]) && string.IsNullOrEmpty(listIconos[5]))
                {
                    // Entry 5 takes precedence over entry 4, which is used only when entry 5 is
                    // empty. For example, entries ("a.svg", "b.svg") show b.svg, ("a.svg", "")
                    // shows a.svg, and ("", "") hides the image.
                    imgIconoEstatusTrafico5.ImageUrl = listIconos[4];
                    imgIconoEstatusTrafico5.Style.Add("display", "initial");
                }
                else
                {
                    if (!string.IsNullOrEmpty(listIconos[5]))
                    {
                        imgIconoEstatusTrafico5.ImageUrl = listIconos[5];
                        imgIconoEstatusTrafico5.Style.Add("display", "initial");
                    }
                    else
                        imgIconoEstatusTrafico5.Style.Add("display", "none");
                        
                }

                // ICONO TRANSITO FRONTERIZO
                if (!string.IsNullOrEmpty(listIconos[6]) && string.IsNullOrEmpty(listIconos[7]))
                {
                    // Same precedence as the slot above: entry 7 replaces entry 6 when both are
                    // set. The Aereo sizing is applied to whichever entry ends up shown.
                    imgIconoEstatusTrafico6.ImageUrl = listIconos[6];
                    imgIconoEstatusTrafico6.Style.Add("display", "initial");
                    if (listIconos[6].Equals("~/WEB/Images/SVG_Dashboard/icono_trafico_Aereo.svg"))
                    {
                        imgIconoEstatusTrafico6.Style.Add("width", "30px");
                        imgIconoEstatusTrafico6.Style.Add("margin-left", "-15px");
                    }
                    else {
                        imgIconoEstatusTrafico6.Style.Add("width", "22px");
                        imgIconoEstatusTrafico6.Style.Add("margin-left", "-10px");

                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(listIconos[7]))
                    {
                        imgIconoEstatusTrafico6.ImageUrl = listIconos[7];
                        imgIconoEstatusTrafico6.Style.Add("display", "initial");
                        if (listIconos[7].Equals("~/WEB/Images/SVG_Dashboard/icono_trafico_Aereo.svg"))
                        {
                            imgIconoEstatusTrafico6.Style.Add("width", "30px");
                            imgIconoEstatusTrafico6.Style.Add("margin-left", "-15px");
                        }
                        else {
                            imgIconoEstatusTrafico6.Style.Add("width", "22px");
                            imgIconoEstatusTrafico6.Style.Add("margin-left", "-10px");

                        }
                    }
                    else
                        imgIconoEstatusTrafico6.Style.Add("display", "none");
                       
                }

                // ICONO CONCLUIDO
                if (!string.IsNullOrEmpty(listIconos[8]))
                {
                    // The concluded icon reads the last of the nine entries.
                    imgIconoEstatusTrafico7.ImageUrl = listIconos[8];
                    imgIconoEstatusTrafico7.Style.Add("display", "initial");
                }
                else
                    imgIconoEstatusTrafico7.Style.Add("display", "none");


                #endregion Iconos
            }

        }

        #endregion
        #region Carga de Seguimiento.

        /*Proceso que carga los status en la barra de seguimiento.*/
        private void CargarBarraSeguimiento(ShipmentTrafico objST)
        {
            //Se inician las imagenes para restablecer la barra.
            imgTramoPE.Style.Add("display", "none");
            imgTramoPOS.Style.Add("display", "none");
            imgTramoPEPOS.Style.Add("display", "none");
            imgTramoPOSPDA.Style.Add("display", "none");
            imgTramoPDA.Style.Add("display", "none");
            imgTramoPDAPDF.Style.Add("display", "none");

            // Most stages are numeric. "7.a" maps to 7 and "7.b" maps to 9; the painting call
            // below covers one stage fewer than that number. Any other non-numeric status leaves
            // intSatus at 0 from TryParse, so nothing is painted as completed.
            int intSatus;
            bool boolEsStatus = int.TryParse(objST.Status, out intSatus);

            if (!boolEsStatus)
            {
                //Esperando Confirmación                
                if (objST.Status.Equals("7.a"))
                {
                    intSatus = 7;
                }


                else if (objST.Status.Equals("7.b"))
                {
                    //Proceso de PDF
                    intSatus = 9;
                }
            }
            // Earlier stages are painted as passed first, and the switch then draws the current
            // stage. Example: status "4" calls BarraSeguimientoTrafico(3), which marks joints PE,
            // PEPOS and POS active and segments PE and PEPOS as passed. Case "4" then shows
            // segment POS as current and activates joint POSPDA.
            BarraSeguimientoTrafico(intSatus - 1);
            var LoginInfo = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            // Cases "3", "5" and "6" draw the current segment with the passed bar and a yellow
            // joint. The other cases use the current bar with an active joint, and "8" uses the
            // final bar. Because "7.b" became 9 above, stage 8 is first painted as passed and then
            // replaced here by the current bar.
            switch (objST.Status)
            {
                case "1": //pick up
                    imgJointPE.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";                   
                    break;
                case "2": //Inicio en transito
                    imgTramoPE.Style.Add("display", "initial");
                    imgTramoPE.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_horizontal_actual.svg";
                    imgJointPEPOS.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";       
                    break;
                case "3": //Embarque
                    imgTramoPEPOS.Style.Add("display", "initial");
                    imgTramoPEPOS.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_horizontal_pasada.svg";
                    imgJointPOS.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_amarillo.svg";             
                    break;
                case "4": //Fin de Transito
                    imgTramoPOS.Style.Add("display", "initial");
                    imgTramoPOS.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_horizontal_actual.svg";
                    imgJointPOSPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";          
                    break;
                case "5": //AL Wirehouse
                    imgTramoPOSPDA.Style.Add("display", "initial");
                    imgTramoPOSPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_horizontal_pasada.svg";
                    imgJointPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_amarillo.svg";
                    break;
                case "6": //Transito Fronterizo
                    imgTramoPOSPDA.Style.Add("display", "initial");
                    imgTramoPOSPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_horizontal_pasada.svg";
                    imgJointPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_amarillo.svg";
                    break;
                case "7.a": //Esperando confirmacion
                    imgTramoPDA.Style.Add("display", "initial");
                    imgTramoPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_horizontal_actual.svg";
                    imgJointPDADF.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    break;
                case "7.b": //Proceso de PDF
                    imgTramoPDAPDF.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_horizontal_actual.svg";
                    imgTramoPDAPDF.Style.Add("display", "initial");
                    imgJointEnd.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";     
                    break;
                case "8": //Concluido                    
                    imgTramoPDAPDF.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_horizontal_final.svg";
                    imgTramoPDAPDF.Style.Add("display", "initial");
                    imgJointEnd.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";         
                    break;
            }
        }

        /*Proceso que carga la barra de seguimiento Completa.*/
        public void BarraSeguimientoTrafico(int Status)
        {
            // Walks stages 1 up to Status, one branch per stage. Each branch marks that stage's
            // segment as passed and its end joint as active. Stages 5 and 6 share one segment and
            // joint, as do 8 and 9. A Status of 0 or less skips the loop. Each branch must
            // increment intSum, since the loop has no other step.
            int intSum = 1;
            List<string> list = new List<string>();
            while (intSum <= Status)
            {
                if (intSum == 1) //pick up
                {
                    // Stage 1 has no segment of its own, only the first joint.
                    imgJointPE.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    intSum++;
                }
                else if (intSum == 2) //Inicio en transito
                {
                    imgTramoPE.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_horizontal_pasada.svg";
                    imgTramoPE.Style.Add("display", "initial");
                    imgJointPEPOS.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    intSum++;
                }
                else if (intSum == 3) //Embarque
                {
                    imgTramoPEPOS.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_horizontal_pasada.svg";
                    imgTramoPEPOS.Style.Add("display", "initial");
                    imgJointPOS.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    intSum++;
                }
                else if (intSum == 4) //Fin de Transito
                {
                    imgTramoPOS.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_horizontal_pasada.svg";
                    imgTramoPOS.Style.Add("display", "initial");
                    imgJointPOSPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    intSum++;
                }
                else if (intSum == 5 || intSum == 6) //AL Wirehouse o Transito Fronterizo
                {
                    imgTramoPOSPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_horizontal_pasada.svg";
                    imgTramoPOSPDA.Style.Add("display", "initial");
                    imgJointPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    intSum++;
                }
                else if (intSum == 7) //Esperando confirmacion
                {
                    imgTramoPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_horizontal_pasada.svg";
                    imgTramoPDA.Style.Add("display", "initial");
                    imgJointPDADF.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    intSum++;
                }
                else if (intSum == 8 || intSum == 9) //Proceso de PDF o Concluido
                {
                    // Stages 8 and 9 both end at joint End, the last point of the bar.
                    imgTramoPDAPDF.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_horizontal_pasada.svg";
                    imgTramoPDAPDF.Style.Add("display", "initial");
                    imgJointEnd.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    intSum++;
                }
            }
        }
        #endregion
        #region Carga Informacion en Barra de seguimiento.

        /*Proceso que carga la informacion en la barra de seguimiento*/
        private void CargarInformacionTramo(ShipmentTrafico objST)
        {
            var LoginInfo = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            ShipmentTraficoBLL oShipmentTraficoBLL = new ShipmentTraficoBLL(LoginInfo);

            // The data set is requested per language: any session culture containing "en" selects
            // "en-US", and everything else selects "es-MX". The session must hold a "culture"
            // value, because ToString is called on it directly.
            string Lang = Session["culture"].ToString().Contains("en") ? "en-US" : "es-MX";
            DataSet ds = oShipmentTraficoBLL.GetInfoTramosTrafico(objST.IdShipmentTrafico, Lang, "ALL");
            // A null data set leaves every segment caption as it was.
            if (ds != null)
            {
                // The pedimento caption and button start hidden. CargarTramosPDA shows them again,
                // but only for statuses that reach that segment.
                imgbtnPedimentosPDA.Style.Add("display", "none");
                lblPedimentoPDA.Style.Add("display", "none");

                // Segments load cumulatively, so status "4" fills PE, PEPOS, POS and POSPDA. Table
                // positions follow the data set's layout: 16 and 1 to 3 for pick-up, 4 and 5 for
                // PEPOS, 6 for POS, 7 and 8 for POSPDA, 9 to 11 with 14 for PDA, 13 for PDADF, and
                // 15 for DF. A status not listed loads no captions.
                switch (objST.Status)
                {
                    case "1"://Pick Up

                      
                        // CargarTramoPE must run before CargarTramoPEPOS, because the latter fills
                        // the pick-up supplier label only when this call left it empty.
                        CargarTramoPE(ds.Tables[16], ds.Tables[1], ds.Tables[2], ds.Tables[3], objST.OperationType == 'I');
                        break;
                    case "2"://Inicio en Transito
                     
                        CargarTramoPE(ds.Tables[16], ds.Tables[1], ds.Tables[2], ds.Tables[3], objST.OperationType == 'I');
                        CargarTramoPEPOS(ds.Tables[4], ds.Tables[5], objST.IdShipmentTrafico); // //4, 5
                        break;
                    case "3"://Embarque
                       
                        CargarTramoPE(ds.Tables[16], ds.Tables[1], ds.Tables[2], ds.Tables[3], objST.OperationType == 'I');
                        CargarTramoPEPOS(ds.Tables[4], ds.Tables[5], objST.IdShipmentTrafico); // //4, 5
                        CargarTramoPOS(ds.Tables[6]);
                        break;
                    case "4"://Fin de Transito/PV
                       
                        CargarTramoPE(ds.Tables[16], ds.Tables[1], ds.Tables[2], ds.Tables[3], objST.OperationType == 'I');
                        CargarTramoPEPOS(ds.Tables[4], ds.Tables[5], objST.IdShipmentTrafico); // //4, 5
                        CargarTramoPOS(ds.Tables[6]);
                        CargarTramoPOSPDA(ds.Tables[7], ds.Tables[8], objST.IdShipmentTrafico); // ///7,8
                        break;
                    case "5":
                   
                        CargarTramoPE(ds.Tables[16], ds.Tables[1], ds.Tables[2], ds.Tables[3], objST.OperationType == 'I');
                        CargarTramoPEPOS(ds.Tables[4], ds.Tables[5], objST.IdShipmentTrafico); // //4, 5
                        CargarTramoPOS(ds.Tables[6]);
                        CargarTramoPOSPDA(ds.Tables[7], ds.Tables[8], objST.IdShipmentTrafico); // ///7,8
                        CargarTramosPDA(ds.Tables[9], ds.Tables[10], ds.Tables[11], ds.Tables[14], objST.IdShipmentTrafico); // //9,10,11,14
                        break;
                    case "6"://Transito Fronterizo
                        CargarTramoPE(ds.Tables[16], ds.Tables[1], ds.Tables[2], ds.Tables[3], objST.OperationType == 'I');
                        CargarTramoPEPOS(ds.Tables[4], ds.Tables[5], objST.IdShipmentTrafico); // //4, 5
                        CargarTramoPOS(ds.Tables[6]);
                        CargarTramoPOSPDA(ds.Tables[7], ds.Tables[8], objST.IdShipmentTrafico); // ///7,8
                        CargarTramosPDA(ds.Tables[9], ds.Tables[10], ds.Tables[11], ds.Tables[14], objST.IdShipmentTrafico); // //9,10,11,14
                        break;
                    case "7.a":

                        CargarTramoPE(ds.Tables[16], ds.Tables[1], ds.Tables[2], ds.Tables[3], objST.OperationType == 'I');
                        CargarTramoPEPOS(ds.Tables[4], ds.Tables[5], objST.IdShipmentTrafico); // //4, 5
                        CargarTramoPOS(ds.Tables[6]);
                        CargarTramoPOSPDA(ds.Tables[7], ds.Tables[8], objST.IdShipmentTrafico); // ///7,8
                        CargarTramosPDA(ds.Tables[9], ds.Tables[10], ds.Tables[11], ds.Tables[14], objST.IdShipmentTrafico); //9,10,11,14
                        CargarTramosPDADF(ds.Tables[13], ds.Tables[8], objST.IdShipmentTrafico); // //13, 8
                        break;
                    case "8"://Concluido
                    case "7.b":
                        CargarTramoPE(ds.Tables[16], ds.Tables[1], ds.Tables[2], ds.Tables[3], objST.OperationType == 'I');
                        CargarTramoPEPOS(ds.Tables[4], ds.Tables[5], objST.IdShipmentTrafico); // //4, 5
                        CargarTramoPOS(ds.Tables[6]);
                        CargarTramoPOSPDA(ds.Tables[7], ds.Tables[8], objST.IdShipmentTrafico); // ///7,8
                        CargarTramosPDA(ds.Tables[9], ds.Tables[10], ds.Tables[11], ds.Tables[14], objST.IdShipmentTrafico); //9,10,11,14
                        CargarTramosPDADF(ds.Tables[13], ds.Tables[8], objST.IdShipmentTrafico); // //13, 8
                        CargarTramoDF(ds.Tables[15], objST.IdShipmentTrafico);
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the pick-up segment: supplier, ship-from and geographic location. Supplier and
        /// ship-from each show the single value for one row, the "Various" resource for several
        /// rows, and a blank for none. The location is shown only for exactly one row; otherwise
        /// both it and the supplier label are hidden.
        /// </summary>
        private void CargarTramoPE(DataTable Proveedores, DataTable ShipFrom, DataTable UbiDir, DataTable PO, bool tipo)
        {
            if (Proveedores.Rows.Count == 1)
            {
                // Only the single row is read. Html encodes the value, so characters such as < or
                // & display as text.
                if (!string.IsNullOrEmpty(Proveedores.Rows[0]["ShipmentOf"].ToString()))                
                    lblEntidadUbicacionPEV.Text = Html(Proveedores.Rows[0]["ShipmentOf"]);                
                else
                    lblEntidadUbicacionPEV.Text = String.Empty;
              
            }
            else if (Proveedores.Rows.Count > 1)
            {
                lblEntidadUbicacionPEV.Text = Resources.SupplyTrack.Various;                
            }
            else
            {
                lblEntidadUbicacionPEV.Text = String.Empty;
            }

            if (ShipFrom.Rows.Count == 1)
            {
                // With one row but an empty ShipFrom value, the label is not assigned and keeps
                // the text it already had.
                if (!string.IsNullOrEmpty(ShipFrom.Rows[0]["ShipFrom"].ToString()))
                    lblEntidadShipFrom.Text = Resources.SupplyTrack.ShipFrom + ": " + Html(ShipFrom.Rows[0]["ShipFrom"]);
            }
            else if (ShipFrom.Rows.Count > 1)
            {
                // Several ship-from rows collapse to the "Various" resource after the ship-from
                // caption.
                lblEntidadShipFrom.Text = Resources.SupplyTrack.ShipFrom + ": " + Resources.SupplyTrack.Various;            
            }
            else
            {
                lblEntidadShipFrom.Text = String.Empty;
            }

            if (UbiDir.Rows.Count == 1)
            {
                lblUbicacionGeoPEV.Style.Add("width", "110px");
                lblUbicacionGeoPEV.Text = Html(UbiDir.Rows[0]["UbicacionGeo"]);
            }
            else
            {
                // The supplier label is hidden here regardless of what the provider rows set
                // above, so without a single location neither label is visible.
                lblEntidadUbicacionPEV.Style.Add("display", "none");
                lblUbicacionGeoPEV.Style.Add("display", "none");
            }
        }

        /// <summary>
        /// Fills the transit segment from the single PEPOS row and its equipment table. Equipment
        /// button, shipment-date caption, guide and date start hidden, and each is shown again only
        /// when its value exists.
        /// </summary>
        private void CargarTramoPEPOS(DataTable TramoPEPO, DataTable TramoPEPOEquipos, int IdShipmentTrafico)
        {
            imgbtnEquipoPEPOS.Style.Add("display", "none");
            lblEmbarcadoPEPOS.Style.Add("display", "none");
            lblGuiaPEPOSV.Style.Add("display", "none");
            lblEmbarcadoPEPOSV.Style.Add("display", "none");

            // Exactly one row is required. The entity label is only written in this branch, so
            // with zero or several rows it keeps its earlier text.
            if (TramoPEPO.Rows.Count == 1)
            {

                lblGuiaPEPOSV.Style.Add("display", "inline");

                //Entidad
                lblEntidadUbicacionPEPOSV.Text = Html(TramoPEPO.Rows[0]["PEPOSENTIDAD"]);

                //Guia
                lblGuiaPEPOSV.Text = Html(TramoPEPO.Rows[0]["GUIA"]);
                // The guide text combines the master and house numbers. GUIA "A1" with GUIAHOUSE
                // "H2" shows "A1 / H2"; if only one is present it shows alone; if neither is
                // present the label is hidden.
                if (!string.IsNullOrEmpty(TramoPEPO.Rows[0]["GUIA"].ToString()))
                {
                    if (!string.IsNullOrEmpty(TramoPEPO.Rows[0]["GUIAHOUSE"].ToString()))
                        lblGuiaPEPOSV.Text = Html(TramoPEPO.Rows[0]["GUIA"]) + " / " + Html(TramoPEPO.Rows[0]["GUIAHOUSE"]);
                    else
                        lblGuiaPEPOSV.Text = Html(TramoPEPO.Rows[0]["GUIA"]);
                }
                else if (!string.IsNullOrEmpty(TramoPEPO.Rows[0]["GUIAHOUSE"].ToString()))
                {
                    lblGuiaPEPOSV.Text = Html(TramoPEPO.Rows[0]["GUIAHOUSE"]);
                }
                else
                {
                    lblGuiaPEPOSV.Style.Add("display", "none");
                }

                //Embarcado
                if (!string.IsNullOrEmpty(TramoPEPO.Rows[0]["FECHAEMBARQUE"].ToString()))
                {
                    // The date is parsed from its string form using the current culture, then
                    // shown as the culture's short date plus 24-hour HH:mm time.
                    DateTime dtm = Convert.ToDateTime(TramoPEPO.Rows[0]["FECHAEMBARQUE"].ToString());
                    string dt =  dtm.ToShortDateString() + " " +
                                       dtm.ToString("HH:mm");
                    lblEmbarcadoPEPOSV.Text = dt;
                    lblEmbarcadoPEPOSV.Style.Add("display", "inline");
                    lblEmbarcadoPEPOS.Text = Resources.SupplyTrack.DashboardEmbarcado;
                    lblEmbarcadoPEPOS.Style.Add("display", "inline");
                }
               
            }
            else
            {
                lblGuiaPEPOSV.Style.Add("display", "none");
                lblEmbarcadoPEPOSV.Style.Add("display", "none");
                lblEmbarcadoPEPOSV.Style.Add("display", "inline-block");
            }

            // One equipment row shows its number inline. Several rows replace the number with a
            // button that calls AbrirDlgEquipos with the shipment id and the 'EQPEPOS' key; it
            // returns false, so no postback occurs. No rows hide the label.
            if (TramoPEPOEquipos.Rows.Count == 1)
            {
                lblEquipoPEPOSV.Text = (Resources.SupplyTrack.Equipment + ": " + Html(TramoPEPOEquipos.Rows[0]["EquipmentNumberPEPOS"]));
                lblEquipoPEPOSV.Style.Add("display", "inline");
            }
            else if (TramoPEPOEquipos.Rows.Count > 1)
            {
                lblEquipoPEPOSV.Text = (Resources.SupplyTrack.Equipment + ": ");
                lblEquipoPEPOSV.Style.Add("display", "inline-block");
                imgbtnEquipoPEPOS.Style.Add("display", "inline-block");
                imgbtnEquipoPEPOS.OnClientClick = "AbrirDlgEquipos(" + IdShipmentTrafico + ",'EQPEPOS');return false;";
            }
            else
                lblEquipoPEPOSV.Style.Add("display", "none");

            // Fallback for a supplier label that CargarTramoPE left empty: the ShipmentOf value is
            // taken from the shipper reference linked to this shipment's PEPO record. This works
            // only because CargarTramoPE has already run in the same load.
            if (lblEntidadUbicacionPEV.Text == "")
            {
                var LoginInfo = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
                ShipmentTraficoPEPOBLL oShipmentTraficoPEPOBLL = new ShipmentTraficoPEPOBLL(LoginInfo);
                ShipmentTraficoPEPO oShipmentTraficoPEPO = new ShipmentTraficoPEPO();

                // The existence check guards the select, and an id of 0 or less skips both calls.
                if (IdShipmentTrafico > 0 && oShipmentTraficoPEPOBLL.ExistsShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico))
                {
                    oShipmentTraficoPEPO = oShipmentTraficoPEPOBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico);

                    // Without a shipper reference the supplier label stays empty.
                    if (oShipmentTraficoPEPO.IdShipperReferences.HasValue)
                    {

                        ShipperReferenceBLL oShipperReferenceBLL = new ShipperReferenceBLL(LoginInfo);
                        ShipperReference obShipper = oShipperReferenceBLL.SelectShipmentOfById(oShipmentTraficoPEPO.IdShipperReferences.Value);

                        lblEntidadUbicacionPEV.Text = Html(obShipper.ShipmentOf);
                    }
                }
            }

        }

        /// <summary>
        /// Shows the port location only for exactly one row. Otherwise the label is hidden and its
        /// text is left as it was.
        /// </summary>
        private void CargarTramoPOS(DataTable TramoPOS)
        {
            if (TramoPOS.Rows.Count == 1)
            {
                lblUbicacionGeoPOSV.Text = Html(TramoPOS.Rows[0]["UbiGeoPOS"]);
            }
            else
            {
                lblUbicacionGeoPOSV.Style.Add("display", "none");
            }
        }

        /// <summary>
        /// Fills the segment from port to customs: carrier, arrival or ETA, and equipment.
        /// </summary>
        private void CargarTramoPOSPDA(DataTable TramoPOSPDA, DataTable TramoPOSPDAEquipos, int IdShipmentTrafico)
        {
            // Clears and hides caption, value and equipment first, so each load starts from blank
            // rather than from earlier text.
            lblArriboPOSPDA.Text = lblArriboPOSPDAV.Text = lblEquipoPOSPDAV.Text = "" ;
            imgbtnEquiposPOSPDA.Style.Add("display", "none");
            lblArriboPOSPDA.Style.Add("display", "none");
            lblEquipoPOSPDAV.Style.Add("display", "none");
            lblArriboPOSPDAV.Style.Add("display", "none");
            // The actual arrival date takes precedence over the ETA. When only the estimate
            // exists, the caption switches to the ETA resource. With neither, both stay hidden.
            // The shown date is also copied into the value's tooltip.
            if (TramoPOSPDA.Rows.Count == 1)
            {
                // The transport line is shown as this segment's entity.
                lblEntidadUbicacionPOSPDAV.Text = Html(TramoPOSPDA.Rows[0]["LINEATRASPORTE"]);
                if (!string.IsNullOrEmpty(TramoPOSPDA.Rows[0]["FECHAARRIBO"].ToString()))
                {
                    lblArriboPOSPDA.Style.Add("display", "inline");
                    lblArriboPOSPDA.Text = Resources.SupplyTrack.DashboardFechaArribo;
                    DateTime dtm = Convert.ToDateTime(TramoPOSPDA.Rows[0]["FECHAARRIBO"].ToString());
                    string dt = dtm.ToShortDateString() + " " +
                                       dtm.ToString("HH:mm");
                    lblArriboPOSPDAV.Style.Add("display", "inline");
                    lblArriboPOSPDAV.Text = dt;
                    lblArriboPOSPDAV.ToolTip = lblArriboPOSPDAV.Text;
                }
                else if (!string.IsNullOrEmpty(TramoPOSPDA.Rows[0]["ETA"].ToString()))
                {
                    lblArriboPOSPDA.Style.Add("display", "inline-block");
                    lblArriboPOSPDA.Text = Resources.SupplyTrack.ETA;
                    DateTime dtm = Convert.ToDateTime(TramoPOSPDA.Rows[0]["ETA"].ToString());
                    string dt= dtm.ToShortDateString() + " " +
                                       dtm.ToString("HH:mm");
                    lblArriboPOSPDAV.Style.Add("display", "inline-block");
                    lblArriboPOSPDAV.Text = dt;
                    lblArriboPOSPDAV.ToolTip = lblArriboPOSPDAV.Text;
                }
            }
            else
            {
                // Without exactly one row, both the carrier and the location labels are blanked.
                // The location label is otherwise written by CargarTramosPDA, which runs after
                // this method.
                lblEntidadUbicacionPOSPDAV.Text = "";
                lblUbicacionGeoPOSPDAV.Text = "";

            }

            // Equipment follows the same one-row and many-rows rule as the PEPOS segment, using
            // the 'EQPOPDA' dialog key. With no rows the label stays hidden from the reset above.
            if (TramoPOSPDAEquipos.Rows.Count == 1)
            {
                lblEquipoPOSPDAV.Style.Add("display", "inline");
                lblEquipoPOSPDAV.Text = (Resources.SupplyTrack.Equipment + ": " + Html(TramoPOSPDAEquipos.Rows[0]["EquipmentNumberPOSPDA"]));

            }
            else if (TramoPOSPDAEquipos.Rows.Count > 1)
            {
                lblEquipoPOSPDAV.Style.Add("display", "inline-block");
                lblEquipoPOSPDAV.Text = (Resources.SupplyTrack.Equipment + ": ");
                imgbtnEquiposPOSPDA.Style.Add("display", "inline-block");
                imgbtnEquiposPOSPDA.OnClientClick = "AbrirDlgEquipos(" + IdShipmentTrafico + ",'EQPOPDA');return false;";
            }
        }

        /// <summary>
        /// Fills the customs segment: entity, location, warehouse entry date, pedimento and first
        /// event. Everything is blanked and hidden first. It also writes the preceding segment's
        /// location label from UbiGeoPDA, so that location appears only for statuses that reach
        /// this segment.
        /// </summary>
        private void CargarTramosPDA(DataTable TramoPDA, DataTable TramoPDAPedimentos, DataTable TramoPDAEventos, DataTable Aduanamientos, int IdShipmentTrafico)
        {
            lblUbicacionGeoPDA.Text = lblEntidadUbicacionPDAV.Text = lblFechaBodegaPDA.Text = lblFechaBodegaPDAV.Text = lblPedimentoPDA.Text = lblEventosPDAV.Text = "";

            imgbtnPedimentosPDA.Style.Add("display", "none");
            imgbtnEventosPDA.Style.Add("display", "none");
            lblFechaBodegaPDA.Style.Add("display", "none");
            lblFechaBodegaPDAV.Style.Add("display", "none");
            lblPedimentoPDA.Style.Add("display", "none");
            lbtnPedimentoPDAV.Style.Add("display", "none");
            lblEventosPDAV.Style.Add("display", "none");

            if (TramoPDA.Rows.Count == 1)
            {
                // Three columns of the same row feed three labels; the third of these belongs to
                // the preceding segment.
                lblEntidadUbicacionPDAV.Text = Html(TramoPDA.Rows[0]["PDAENTIDAD"]);
                lblUbicacionGeoPDA.Text = Html(TramoPDA.Rows[0]["UbiGeO"]);
                lblUbicacionGeoPOSPDAV.Text = Html(TramoPDA.Rows[0]["UbiGeoPDA"]);
                //Llegada
                if (!string.IsNullOrEmpty(TramoPDA.Rows[0]["FECHADFI"].ToString()))
                {
                    // The entry date is shown only when FECHADFI has a value, in the same
                    // short-date plus HH:mm format as the other segments.
                    lblFechaBodegaPDA.Style.Add("display", "inline-block");
                    lblFechaBodegaPDA.Text = Resources.SupplyTrack.DashboardTraficoDateDFI;
                    DateTime dtm = Convert.ToDateTime(TramoPDA.Rows[0]["FECHADFI"].ToString());
                    string dt = dtm.ToShortDateString() + " " +
                                       dtm.ToString("HH:mm");
                    lblFechaBodegaPDAV.Style.Add("display", "inline");
                    lblFechaBodegaPDAV.Text = dt;
                }
            }


            // One pedimento becomes a link that opens the Prepedimento form in a new window. The
            // URL is built from the configured site address plus the row's IdPrepedimento and
            // TipoOperacion. Several pedimentos show a button that opens the client pedimento
            // dialog instead.
            if (TramoPDAPedimentos.Rows.Count == 1)
            {
                lblPedimentoPDA.Style.Add("display", "inline-block");
                lblPedimentoPDA.Text = Resources.SupplyTrack.Pediment_Only;
                lbtnPedimentoPDAV.Text = Html(TramoPDAPedimentos.Rows[0]["NumeroPedimento"]);
                lbtnPedimentoPDAV.Style.Add("display", "inline-block");
                lbtnPedimentoPDAV.OnClientClick = "window.open('" + Tools.ApplicationSettings.SiteAddress + string.Format("/formas/Prepedimento.aspx?IdPrepedimento={0}&IdTipoOperacion={1}", TramoPDAPedimentos.Rows[0]["IdPrepedimento"].ToString(), TramoPDAPedimentos.Rows[0]["TipoOperacion"].ToString()) + "',' _blank');return false;";
            }
            else if (TramoPDAPedimentos.Rows.Count > 1)
            {
                lblPedimentoPDA.Style.Add("display", "inline-block");
                lblPedimentoPDA.Text = Resources.SupplyTrack.Pediment_Only;
                imgbtnPedimentosPDA.Style.Add("display", "inline-block");
                imgbtnPedimentosPDA.OnClientClick = "AbrirDlgPedimentos(" + IdShipmentTrafico + ");return false;";
            }
            // Events load last. Their value label and button were hidden and blanked above, and
            // they stay that way when CargarEventosPDA finds nothing to show.
            CargarEventosPDA(TramoPDAEventos, Aduanamientos, IdShipmentTrafico);
        }

        /// <summary>
        /// Pairs one event caption with the date used to sort events. The default date is
        /// DateTime.MinValue.
        /// </summary>
        public class EventoPDA {            
            public DateTime FechaOrdenar = new DateTime();           
            public string Evento = "";
        }

        /// <summary>
        /// Finds the earliest dated customs event and shows its caption and date in the narrow
        /// space beside the segment. The full text goes into tooltips, and the rest of the events
        /// are reached through the events dialog. Events come from the first customs-clearance row
        /// and from each timestamp column of the event rows.
        /// </summary>
        public void  CargarEventosPDA(DataTable TramoPDAEventos, DataTable Aduanamientos, int IdShipmentTrafico)
        {
            try
            {
                // The language only selects the date format below; it is read from the session the
                // same way as in CargarInformacionTramo.
                string Lang = Session["culture"].ToString().Contains("en") ? "en-US" : "es-MX";

                // Runs only when there is exactly one event row or at least one clearance row.
                // Otherwise this method leaves every event control untouched.
                if (TramoPDAEventos.Rows.Count == 1 || Aduanamientos.Rows.Count > 0)
                {
                    IList<EventoPDA> ListaEventos = new List<EventoPDA>();
                    //Despachado
                    if (Aduanamientos.Rows.Count > 0)
                    {
                        // Only the first clearance row's FechaModulacion is used. A DBNull value
                        // there throws in Convert.ToDateTime and ends in the catch below.
                        EventoPDA list = new EventoPDA();
                        list.Evento = Resources.SupplyTrack.CustomsClearance + ": ";
                        list.FechaOrdenar = Convert.ToDateTime(Aduanamientos.Rows[0]["FechaModulacion"]);
                        ListaEventos.Add(list);
                    }

                    // Each non-empty timestamp column adds its own event, so one row can add up to
                    // eleven entries. The values are parsed from strings using the current
                    // culture.
                    for (int i = 0; i < TramoPDAEventos.Rows.Count; i++)
                    {
                        EventoPDA list = new EventoPDA();
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["LLEGADAMERCANCIA"].ToString()))
                        {
                            list = new EventoPDA();
                            list.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["LLEGADAMERCANCIA"].ToString());
                            list.Evento = Resources.SupplyTrack.DashboardLlegadaMercancia;
                            ListaEventos.Add(list);
                        }

                        //Ingreso Documentacion
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["DOCCOMPLETOS"].ToString()))
                        {
                            list = new EventoPDA();
                            list.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["DOCCOMPLETOS"].ToString());
                            list.Evento = Resources.SupplyTrack.DocumentReceptionDate + ": ";
                            ListaEventos.Add(list);
                        }
                        //Solicitud Previo
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["SOLICITUDPREVIO"].ToString()))
                        {
                            list = new EventoPDA();
                            list.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["SOLICITUDPREVIO"].ToString());
                            list.Evento = Resources.SupplyTrack.ApplicationDatePrevio + ": ";
                            ListaEventos.Add(list);
                        }

                        //Previo
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["PREVIO"].ToString()))
                        {
                            list = new EventoPDA();
                            list.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["PREVIO"].ToString());
                            list.Evento = Resources.SupplyTrack.PrevioDate + ": ";
                            ListaEventos.Add(list);
                        }


                        //Solicitud Anticipo
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["SOLICITUDANTICIPO"].ToString()))
                        {
                            list = new EventoPDA();
                            list.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["SOLICITUDANTICIPO"].ToString());
                            list.Evento = Resources.SupplyTrack.DashboardSolicitudAnticipo;
                            ListaEventos.Add(list);
                        }

                        //Recinto Fiscalizado
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["RECINTOFISCALIZADO"].ToString()))
                        {
                            list = new EventoPDA();
                            list.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["RECINTOFISCALIZADO"].ToString());
                            list.Evento = Resources.SupplyTrack.DashboardRecintoFiscalizado + ": ";
                            ListaEventos.Add(list);
                        }

                        //Revalidacion BL
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["REVALIDACIONBL"].ToString()))
                        {
                            list = new EventoPDA();
                            list.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["REVALIDACIONBL"].ToString());
                            list.Evento = Resources.SupplyTrack.DashboardRevalidacionBL;
                            ListaEventos.Add(list);
                        }


                        //Pedimento Pagado
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["PEDIMENTOPAGADO"].ToString()))
                        {
                            list = new EventoPDA();
                            list.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["PEDIMENTOPAGADO"].ToString());
                            list.Evento = Resources.SupplyTrack.PaidPedimento;
                            ListaEventos.Add(list);
                        }
                      

                        //Remesa Concluida
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["REMESACONCLUIDA"].ToString()))
                        {
                            list = new EventoPDA();
                            list.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["REMESACONCLUIDA"].ToString());
                            list.Evento = Resources.SupplyTrack.LastRemesa;
                            ListaEventos.Add(list);
                        }


                        //Cita Despacho
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["CITADESPACHO"].ToString()))
                        {
                            list = new EventoPDA();
                            list.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["CITADESPACHO"].ToString());
                            list.Evento = Resources.SupplyTrack.DispatchAppoiment;
                            ListaEventos.Add(list);
                        }


                        //Desconsolidacion
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["DESCONSOLIDACION"].ToString()))
                        {
                            list = new EventoPDA();
                            list.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["DESCONSOLIDACION"].ToString());
                            list.Evento = Resources.SupplyTrack.Desconsolidacion;
                            ListaEventos.Add(list);
                        }


                    }



                    if (ListaEventos != null)
                    {
                        if (ListaEventos.Count > 0)
                        {
                            // The sort is ascending, so First is the earliest event.
                            ListaEventos = ListaEventos.OrderBy(e => e.FechaOrdenar).ToList();

                            // Day-first order for es-MX and month-first otherwise. Both formats
                            // are 16 characters long, which matters for the truncation below.
                            if (Lang == "es-MX")
                                lblEventosPDAV.Text = ListaEventos.First().FechaOrdenar.ToString("dd/MM/yyyy HH:mm");
                            else
                                lblEventosPDAV.Text = ListaEventos.First().FechaOrdenar.ToString("MM/dd/yyyy HH:mm");
                            lblEventosPDA.Text = ListaEventos.First().Evento;

                            // Built before any truncation, so the tooltips carry the full caption
                            // and date.
                            string lblAuxT = lblEventosPDA.Text + " " + lblEventosPDAV.Text; // Texto completo para el tooltip

                            // Twelve characters is the space budget for caption plus date. A
                            // caption of 12 or more characters hides the date entirely. A shorter
                            // caption leaves 12 minus its length for the date, but never fewer
                            // than 4. Example: a 5-character caption gives p = 7, so the
                            // 16-character date keeps its first 6 characters plus "...". An
                            // 8-character caption gives p = 4 and keeps 3 characters.
                            if (lblEventosPDA.Text.Length >= 12)
                            {
                                lblEventosPDA.ToolTip = lblEventosPDA.Text;
                                lblEventosPDA.Style.Add("display", "inline-block");
                                lblEventosPDAV.Style.Add("display", "none");

                                lblEventosPDA.ToolTip = lblAuxT;
                            }
                            else
                            {
                                // p is the number of characters left for the date after the
                                // caption.
                                int p = 12 - lblEventosPDA.Text.Length;

                                if (p > 4)
                                    AgregarTooltip(lblEventosPDAV, p);
                                else
                                    AgregarTooltip(lblEventosPDAV, 4);

                                lblEventosPDA.Style.Add("display", "inline-block");
                                lblEventosPDAV.Style.Add("display", "inline-block");

                                // These are set after AgregarTooltip, replacing its date-only
                                // tooltip with the combined caption and date.
                                lblEventosPDA.ToolTip = lblAuxT;
                                lblEventosPDAV.ToolTip = lblAuxT;
                            }

                            imgbtnEventosPDA.Style.Add("display", "inline-block");



                            // The button opens the full event list through the client function.
                            // Returning false avoids a postback.
                            imgbtnEventosPDA.OnClientClick = "AbrirDlgEventos(" + IdShipmentTrafico + ");return false;";
                        }
                        else
                        {
                            lblEventosPDA.Text = "";
                            lblEventosPDA.Style.Add("display", "none");
                            lblEventosPDAV.Style.Add("display", "none");
                            imgbtnEventosPDA.Style.Add("display", "none");
                        }
                    }
                    else
                    {
                        lblEventosPDA.Text = "";
                        lblEventosPDA.Style.Add("display", "none");
                        lblEventosPDAV.Style.Add("display", "none");
                        imgbtnEventosPDA.Style.Add("display", "none");
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while reading or parsing, such as a missing column or an unparsable
                // date, hides the event controls instead of aborting the timeline load.
                imgbtnEventosPDA.Style.Add("display", "none");
                lblEventosPDA.Style.Add("display", "none");
                lblEventosPDAV.Style.Add("display", "none");
            }
        }

        /// <summary>
        /// Fills the delivery segment from its single row: cargo-order link, guide, ETA, receiver
        /// and equipment. With several rows, only a button to the client cargo-order dialog is
        /// shown. With no rows, only the initial reset applies.
        /// </summary>
        private void CargarTramosPDADF(DataTable TramoPDADF, DataTable TramoPOSPDAEquipos, int IdShipmentTrafico)
        {
            imgbtnOrdenCargaPDADF.Style.Add("display", "none");
            lblEquipoPDADFV.Text = "";
            imgbtnEquipoPDADF.Style.Add("display", "none");
            lblRecibioV.Text = "";
            lblEquipoPDADFV.Style.Add("display", "none");
            //Informacion Retorno.
            if (TramoPDADF.Rows.Count == 1)
            {
                // The order number becomes a link that opens the cargo-order page in a new window,
                // passing the row's OperationType and IdCargoOrder with RefreshParent=false.
                if (!string.IsNullOrEmpty(TramoPDADF.Rows[0]["ORDEN"].ToString()))
                { //Liga a la orden de carga
                    lblNumeroOrdenPDADF.Text = Resources.SupplyTrack.CargoOrderN + ": ";
                    lblNumeroOrdenPDADF.ToolTip = lblNumeroOrdenPDADF.Text;
                    lblNumeroOrdenPDADFV.Text = Html(TramoPDADF.Rows[0]["ORDEN"]);
                    lblNumeroOrdenPDADFV.OnClientClick = "window.open('" + SupplyTrack.Tools.ApplicationSettings.SiteAddress + string.Format("/WEB/Forms/Pag_CargoOrder.aspx?OperationType={0}&Id={1}&RefreshParent={2}",TramoPDADF.Rows[0]["OperationType"].ToString(),TramoPDADF.Rows[0]["IdCargoOrder"].ToString(),"false") + "',' _blank');return false;"; 
                    lblNumeroOrdenPDADF.Style.Add("display", "inline");
                    lblNumeroOrdenPDADFV.Style.Add("display", "inline");
                }
                else
                {
                    lblNumeroOrdenPDADF.Style.Add("display", "none");
                    lblNumeroOrdenPDADFV.Style.Add("display", "none");
                }

                if (!string.IsNullOrEmpty(TramoPDADF.Rows[0]["GUIA"].ToString()))
                {
                    lblOrdenCargaPDADFV.Text = Resources.SupplyTrack.CheckGuideNumber + " : " + Html(TramoPDADF.Rows[0]["GUIA"]);
                }
                else
                {
                    lblOrdenCargaPDADFV.Text = String.Empty;
                }

                // The ETA label is assigned only when a value exists; otherwise it keeps its
                // previous text.
                if (!string.IsNullOrEmpty(TramoPDADF.Rows[0]["ETA"].ToString()))
                {
                    DateTime dtm = Convert.ToDateTime(TramoPDADF.Rows[0]["ETA"].ToString());
                    string dt = dtm.ToShortDateString() + " " +
                                       dtm.ToString("HH:mm");
                    lblETAPDADFV.Text = "ETA: " + dt;
                }

                // The receiver line reads as the received caption, the name, " - ", then the
                // receipt date and time. When no receipt date exists, the text ends in " - ".
                if (!string.IsNullOrEmpty(TramoPDADF.Rows[0]["ReceivedBy"].ToString()))
                {
                    string dt = string.Empty;
                    // The receipt date is optional and, when present, uses the same short-date
                    // plus HH:mm format.
                    if (!string.IsNullOrEmpty(TramoPDADF.Rows[0]["FECHARECIBO"].ToString()))
                    {
                        DateTime dtm = Convert.ToDateTime(TramoPDADF.Rows[0]["FECHARECIBO"].ToString());
                        dt = dtm.ToShortDateString() + " " +
                                           ((!string.IsNullOrEmpty(dtm.ToString("HH:mm"))) ? dtm.ToString("HH:mm") : "");
                    }
                    lblRecibioV.Text = Resources.SupplyTrack.DashboardRecibio+" "+ Html(TramoPDADF.Rows[0]["ReceivedBy"]) + " - "+dt;
                }

                if (TramoPDADF.Rows.Count == 1)
                {
                    // Equipment text is written as "type/number". The label is made visible only
                    // when both parts exist.
                    if (!string.IsNullOrEmpty(TramoPDADF.Rows[0]["TEQUIPO"].ToString()) && !string.IsNullOrEmpty(TramoPDADF.Rows[0]["NOEQUIPO"].ToString()))
                    {
                        lblEquipoPDADFV.Style.Add("display", "inline");
                    }
                    lblEquipoPDADFV.Text = Resources.SupplyTrack.Equipment + ": " + Html(TramoPDADF.Rows[0]["TEQUIPO"])+"/"+ Html(TramoPDADF.Rows[0]["NOEQUIPO"]);
                }
                else if (TramoPDADF.Rows.Count > 1)
                {
                    lblEquipoPDADFV.Style.Add("display", "inline");
                    lblEquipoPDADFV.Text = (Resources.SupplyTrack.Equipment + ": ");
                    imgbtnEquipoPDADF.Style.Add("display", "inline-block");
                    imgbtnEquipoPDADF.OnClientClick = "AbrirDlgEquipos(" + IdShipmentTrafico + ",'EQPDADF');return false;";
                }
            }
            else if (TramoPDADF.Rows.Count > 1)
            {
                // Several rows replace the order details with a button that opens the client
                // cargo-order dialog for this shipment.
                imgbtnOrdenCargaPDADF.Style.Add("display", "inline-block");
                imgbtnOrdenCargaPDADF.OnClientClick = "AbrirDlgCargoOrder(" + IdShipmentTrafico + ");return false;";
                lblOrdenCargaPDADFV.Text = (Resources.SupplyTrack.CargoOrderN + ": ");
            }
        }

        /// <summary>
        /// One row shows the final destination and entity and hides the cargo-order controls.
        /// Several rows hide both and show a cargo-order dialog button. No rows hide all four
        /// controls.
        /// </summary>
        private void CargarTramoDF(DataTable DFUbiGeo, int IdShipmentTrafico)
        {

            if (DFUbiGeo.Rows.Count == 1)
            {
                // An empty UbiGeO sets the text to null, which a Label reads back as an empty
                // string.
                lblUbicacionGeoDFV.Text = (!string.IsNullOrEmpty(DFUbiGeo.Rows[0]["UbiGeO"].ToString())) ? Resources.SupplyTrack.FinalDestination + ": " + Html(DFUbiGeo.Rows[0]["UbiGeO"]) : null;
                lblUbicacionGeoDFV.Style.Add("display", "inline");
                lblEntidadUbicacionDFV.Text = Html(DFUbiGeo.Rows[0]["ENTIDAD"]);
                lblEntidadUbicacionDFV.Style.Add("display", "inline");
                imgbtnOrdenCargaDFV.Style.Add("display", "none");
                lblOrdenCargaDFV.Style.Add("display", "none");
            }
            else if (DFUbiGeo.Rows.Count > 1)
            {
                imgbtnOrdenCargaDFV.Style.Add("display", "inline-block");
                lblOrdenCargaDFV.Style.Add("display", "inline-block");
                imgbtnOrdenCargaDFV.OnClientClick = "AbrirDlgCargoOrder(" + IdShipmentTrafico + ");return false;";
                lblOrdenCargaDFV.Text = (Resources.SupplyTrack.CargoOrderN + ": ");
                lblOrdenCargaDFV.ToolTip = lblOrdenCargaDFV.Text;
                lblEntidadUbicacionDFV.Style.Add("display", "none");
                lblUbicacionGeoDFV.Style.Add("display", "none");
            }
            else
            {
                lblEntidadUbicacionDFV.Style.Add("display", "none");
                lblUbicacionGeoDFV.Style.Add("display", "none");
                lblOrdenCargaDFV.Style.Add("display", "none");
                imgbtnOrdenCargaDFV.Style.Add("display", "none");
            }          
        }

        
        /// <summary>
        /// Copies each label's final text into its tooltip. Values that went through Html are
        /// decoded, so tooltips carry the plain text; labels holding dates or resource captions are
        /// copied unchanged. This replaces any tooltip set earlier on the same labels.
        /// </summary>
        public void Etiquetascontooltip()
        {
            lblEntidadUbicacionPEV.ToolTip = HttpUtility.HtmlDecode(lblEntidadUbicacionPEV.Text);
            lblUbicacionGeoPEV.ToolTip = HttpUtility.HtmlDecode(lblUbicacionGeoPEV.Text);
            lblEntidadShipFrom.ToolTip = HttpUtility.HtmlDecode(lblEntidadShipFrom.Text);
            lblEntidadUbicacionPEPOSV.ToolTip = HttpUtility.HtmlDecode(lblEntidadUbicacionPEPOSV.Text);
            lblGuiaPEPOSV.ToolTip = HttpUtility.HtmlDecode(lblGuiaPEPOSV.Text);
            lblEquipoPEPOSV.ToolTip = HttpUtility.HtmlDecode(lblEquipoPEPOSV.Text);
            lblEmbarcadoPEPOS.ToolTip = lblEmbarcadoPEPOS.Text;
            lblEmbarcadoPEPOSV.ToolTip = lblEmbarcadoPEPOSV.Text;
            lblUbicacionGeoPOSV.ToolTip = HttpUtility.HtmlDecode(lblUbicacionGeoPOSV.Text);
            lblEntidadUbicacionPOSPDAV.ToolTip = HttpUtility.HtmlDecode(lblEntidadUbicacionPOSPDAV.Text);
            lblUbicacionGeoPOSPDAV.ToolTip = HttpUtility.HtmlDecode(lblUbicacionGeoPOSPDAV.Text);
            lblEquipoPOSPDAV.ToolTip = HttpUtility.HtmlDecode(lblEquipoPOSPDAV.Text);
            lblArriboPOSPDA.ToolTip = lblArriboPOSPDA.Text;
            lblArriboPOSPDAV.ToolTip = lblArriboPOSPDAV.Text;
            lblEntidadUbicacionPDAV.ToolTip = HttpUtility.HtmlDecode(lblEntidadUbicacionPDAV.Text);
            lblUbicacionGeoPDA.ToolTip = HttpUtility.HtmlDecode(lblUbicacionGeoPDA.Text);
            lblFechaBodegaPDA.ToolTip = lblFechaBodegaPDA.Text;
            lblFechaBodegaPDAV.ToolTip = lblFechaBodegaPDAV.Text;
            lblPedimentoPDA.ToolTip = lblPedimentoPDA.Text;
            lbtnPedimentoPDAV.ToolTip = HttpUtility.HtmlDecode(lbtnPedimentoPDAV.Text);
            lblEventosPDAV.ToolTip = lblEventosPDAV.Text;
            lblEntidadUbicacionDFV.ToolTip = HttpUtility.HtmlDecode(lblEntidadUbicacionDFV.Text);
            lblUbicacionGeoDFV.ToolTip = HttpUtility.HtmlDecode(lblUbicacionGeoDFV.Text);
            lblNumeroOrdenPDADFV.ToolTip = HttpUtility.HtmlDecode(lblNumeroOrdenPDADFV.Text);
            lblOrdenCargaPDADFV.ToolTip = HttpUtility.HtmlDecode(lblOrdenCargaPDADFV.Text);
            lblEquipoPDADFV.ToolTip = HttpUtility.HtmlDecode(lblEquipoPDADFV.Text);
            lblETAPDADFV.ToolTip = lblETAPDADFV.Text;
            lblRecibioV.ToolTip = HttpUtility.HtmlDecode(lblRecibioV.Text);
        }

        /// <summary>
        /// Turns any cell value into a string and HTML-encodes it. Both null and DBNull become an
        /// empty string, so raw DataRow cells can be passed directly.
        /// </summary>
        private static string Html(object valor)
        {
            return HttpUtility.HtmlEncode(Convert.ToString(valor));
        }

        /// <summary>
        /// Shortens text longer than p to its first p − 1 characters, with trailing spaces removed,
        /// plus "...". The full text moves to the tooltip. Example: "ABCDEFGH" with p = 4 becomes
        /// "ABC..." with tooltip "ABCDEFGH". Text of p characters or fewer, or a p of 0 or less, is
        /// left alone.
        /// </summary>
        private void AgregarTooltip(LinkButton lbl, int p)
        {
            if (lbl.Text.Length > p && p > 0)
            {
                string newS = string.Empty;
                newS = lbl.Text;
                // Taking p − 1 characters and adding three dots gives p + 2 visible characters,
                // for example 6 when p is 4.
                newS = lbl.Text.Substring(0, p - 1).TrimEnd(' ') + "...";
                lbl.ToolTip = lbl.Text;
                lbl.Text = newS;
            }
        }
        /// <summary>
        /// Same truncation rule as the LinkButton overload, applied to a Label; the event date uses
        /// this one.
        /// </summary>
        private void AgregarTooltip(Label lbl, int p)
        {
            if (lbl.Text.Length > p && p > 0)
            {
                string newS = string.Empty;
                newS = lbl.Text;
                newS = lbl.Text.Substring(0, p - 1).TrimEnd(' ') + "...";
                lbl.ToolTip = lbl.Text;
                lbl.Text = newS;
            }
        }
        #endregion
    }
}
