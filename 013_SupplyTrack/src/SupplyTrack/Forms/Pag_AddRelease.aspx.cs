using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AjaxControlToolkit;
using CrystalDecisions.Shared;
using Brimelor.BAL.Common;
using Brimelor.BAL.QWeb;
using Brimelor.Talmero.eHub.Gateway;
using Brimelor.Shared;
using Microsoft.ApplicationBlocks.Data;
using DrameTec.Grid;
using SupplyTrack.Objects;
using SupplyTrack.Security;
using Color = System.Drawing.Color;
using DayOfWeek = System.DayOfWeek;
using Generic = SupplyTrack.Objects.Generic;
#if false // a type no part or package provides; nothing in this file uses it
using Location = SupplyTrack.Objects.Location;
#endif
using MessageType = Brimelor.Shared.MessageType;
#if false // a type no part or package provides; nothing in this file uses it
using Order = SupplyTrack.Objects.Order;
using OrderItem = SupplyTrack.Objects.OrderItem;
#endif

namespace SupplyTrack.WEB.Forms
{
	public partial class Pag_AddRelease : SupplyTrackPage
	{
		#region Controls

		protected System.Resources.ResourceManager LocRM;
		protected ScriptManager scriptManager1;
		protected DrameTec.Window.Window wdwInvalidDates;
		protected UpdatePanel udpDates;
		protected GridView grdDates;
		protected Button btnContinue;
		protected DrameTec.Window.Window wdwInvalidFinalDates;
		protected UpdatePanel UpdatePanel3;
		protected GridView grdDatesFinal;
		protected Button btnContinueFinal;
		protected DrameTec.Window.Window wdwSheduleNEvents;
		protected UpdatePanel UpdatePanel1;
		protected TextBox txtNoEvents;
		protected RequiredFieldValidator rfvNoEvents;
		protected CompareValidator cmpNoEvents;
		protected TextBox txtTime;
		protected DropDownList ddlTimeUnit;
		protected RequiredFieldValidator rfvTime;
		protected CompareValidator cmpTime;
		protected CompareValidator cvTimeUnit;
		protected Button btnCreateSchedule;
		protected UpdatePanel udpReleaseToolBar;
		protected HtmlGenericControl h1Title;
		protected HtmlInputButton btnNew;
		protected HtmlInputButton btnSearch;
		protected HtmlInputButton btnPrint;
		protected Button btnSendNotification;
		protected HtmlInputButton btnPreviousRelease;
		protected HtmlInputButton btnNextRelease;
		protected Button btnGenerateNewRelease;
		protected HtmlInputButton btnViewOrder;
		protected Button btnReleaseCharts;
		protected Button btnEventManagement;
		protected HtmlInputButton btnClose;
		protected UserControls.ManualException exception;
		protected UpdatePanel udpSummary;
		protected Label lblSummaryNumber;
		protected Label lblSummarySupplier;
		protected Label lblSummaryCustomer;
		protected Label lblSummaryOrigin;
		protected Label lblSummaryDestination;
		protected Label lblSummaryOrder;
		protected Label lblSummaryPartText;
		protected Label lblSummaryPart;
		protected Label lblSummarySupplierPartNumber;
		protected Label lblSummaryInitialAccumulated;
		protected Label lblSummaryFinalAccumulated;
		protected HtmlTableCell tdSummaryQuantityToShipText;
		protected HtmlTableCell tdSummaryQuantityToShip;
		protected Label lblSummaryQuantityToShip;
		protected HtmlTableCell tdSummaryShippedQuantityText;
		protected HtmlTableCell tdSummaryShippedQuantity;
		protected Label lblSummaryShippedQuantity;
		protected HtmlTableCell tdSummaryOvershipmentText;
		protected HtmlTableCell tdSummaryOvershipment;
		protected Label lblSummaryOvershipment;
		protected HtmlTableCell tdSummaryUndershipmentText;
		protected HtmlTableCell tdSummaryUndershipment;
		protected Label lblSummaryUndershipment;
		protected Label lblSummaryERPTransfer;
		protected UpdatePanel udpReleaseHeader;
		protected TextBox txtReleaseNumber;
		protected RegularExpressionValidator revReleaseNumber;
		protected Label lblDate;
		protected TextBox txtERPTransferNumber;
		protected UpdatePanel udpMaxDate;
		protected TextBox txtMaxDate;
		protected DrameTec.Calendar2.Calendar calMaxDate;
		protected Image imgMaxDateWarning;
		protected MaskedEditExtender meeMaxDate;
		protected MaskedEditValidator mevMaxDate;
		protected TextBox txtERPTransferDate;
		protected DrameTec.Calendar2.Calendar CalendarFrom;
		protected MaskedEditExtender meeOrderDate;
		protected MaskedEditValidator MaskedEditValidatorOrderDate;
		protected CompareValidator compFechaOrdenInicial;
		protected TextBox txtERPTransferHour;
		protected MaskedEditExtender maskTime;
		protected RegularExpressionValidator regexpHour;
		protected UpdatePanel udpDeliveryDate;
		protected Label lblDeliveryDate;
		protected UpdatePanel udpSupplierLocation;
		protected UserControls.SupplyTrackSearchLocation slSupplier;
		protected CompareValidator cmvSupplier;
		protected UpdatePanel udpCustomerLocation;
		protected UserControls.SupplyTrackSearchLocation slCustomer;
		protected CompareValidator cmvCustomer;
		protected CheckBox ckbSameAsSupplier;
		protected CheckBox ckbSameAsCustomer;
		protected UpdatePanel udpOriginLocation;
		protected UserControls.SupplyTrackSearchLocation slOriginLocation;
		protected CompareValidator cmvOrigin;
		protected UpdatePanel udpDestinationLocation;
		protected UserControls.SupplyTrackSearchLocation slDestinationLocation;
		protected CompareValidator cmvDestinationLocation;
		protected Image imgDestinationWarning;
		protected UpdatePanel udpOrder;
		protected UserControls.SupplyTrackSearchOrder soOrder;
		protected CompareValidator cmvOrder;
		protected UpdatePanel udpOrderItem;
		protected UserControls.SupplyTrackSearchOrderItem soiOrderItem;
		protected CompareValidator cmvOrderItem;
		protected UpdatePanel udpInitialAccumulated;
		protected Label lblInitialAccumulated;
		protected Image imgWarningAccumulated;
		protected UpdatePanel udpTotalQuantity;
		protected Label lblTotalQuantity;
		protected UpdatePanel udpAccumulatedFinal;
		protected Label lblFinalAccumulated;
		protected HtmlTableRow trQuantityToShip;
		protected UpdatePanel udpQuantityToInvoice;
		protected Label lblQuantityToShip;
		protected UpdatePanel udpInvoicedQuantity;
		protected Label lblShippedQuantity;
		protected HtmlTableRow trOvershipment;
		protected UpdatePanel udpOvershipment;
		protected Label lblOvershipment;
		protected UpdatePanel udpUndershipment;
		protected Label lblUndershipment;
		protected HtmlTableRow tr1;
		protected Label lblRemarks;
		protected UpdatePanel udpErrors;
		protected Label lblErrors;
		protected HtmlInputHidden hdnIdLoad;
		protected UpdatePanel udpAddEventControls;
		protected HtmlTable tblAddEventControls;
		protected UserControls.SupplyTrackTimeZoneControl tzcDate;
		protected TextBox txtScheduledQuantity;
		protected RequiredFieldValidator rfvScheduledQuantity;
		protected CompareValidator cmvScheduledQuantity;
		protected Label lblQuantityPerPackage;
		protected UpdatePanel udpChangeConfiguration;
		protected HtmlAnchor aViewChangeConfiguration;
		protected Button btnChangeConfiguration;
		protected Button btnAddScheduledQuantity;
		protected Button btnAddScheduleNEvents;
		protected HtmlTable tableLoadLayout;
		protected UpdatePanel udpReleaseEvents;
		protected HtmlTableRow trFilters;
		protected UpdatePanel udptrFilters;
		protected DropDownList cmbEventFilterYear;
		protected DropDownList cmbEventFilterMonth;
		protected CheckBox chkEventFilterAll;
		protected HtmlTableCell cellEventsLeft1;
		protected HtmlTableCell cellEventsCenter1;
		protected HtmlTableCell cellEventsRight1;
		protected Label lblPreviousReleaseNumber;
		protected HtmlTableCell cellEventsLeft2;
		protected UpdatePanel udpGrdFirmEvents;
		protected GridView grdFirmEvents;
		protected HtmlTableCell cellEventsCenter2;
		protected HtmlTableCell cellEventsRight2;
		protected UpdatePanel udpgrdPreviousFirmEvents;
		protected GridView grdPreviousFirmEvents;
		protected HtmlTableCell cellEventsLeft3;
		protected HtmlTableCell cellEventsCenter3;
		protected HtmlTableCell cellEventsRight3;
		protected HtmlTableCell cellEventsLeft4;
		protected UpdatePanel udpGrdForecastEvents;
		protected GridView grdForecastEvents;
		protected HtmlTableCell cellEventsCenter4;
		protected HtmlTableCell cellEventsRight4;
		protected UpdatePanel udpgrdPreviousForecastEvents;
		protected GridView grdPreviousForecastEvents;
		protected UpdatePanel udpButtons;
		protected Button btnApply;
		protected Button btnDelete;
		protected Button btnCloseRelease;
		protected Button btnConfirm;
		protected HtmlInputButton btnAuthorizeReject;
		protected Button btnFinalConfirm;
		protected HtmlInputButton btnAuthorizeRejectFinal;
		protected Button btnCancelShip;
		protected Label lblCancelShip;
		protected Button btnPrePacking;
		protected Button BtnUploadFile2;
		protected DrameTec.Flyout2.Flyout flyAuthorizeReject;
		protected TextBox txtAuthorizeRejectRemarks;
		protected RequiredFieldValidator rfvRejectRemarks;
		protected Button btnAuthorize;
		protected Button btnReject;
		protected DrameTec.Flyout2.Flyout flyAuthorizeFinal;
		protected TextBox txtFinalAuthorizationRemarks;
		protected RequiredFieldValidator rfvFinalRejectRemarks;
		protected Button btnAuthorizeFinal;
		protected Button btnRejectFinal;
		protected HiddenField hdnReleaseStatus;
		protected HtmlInputHidden HiddenStatusClosed;
		protected ModalPopupExtender ModalProgress;
		protected Panel pnlPopup;
		protected DrameTec.Window.Dialog dlgSelectCarrier;
		protected Label lblSelectCarrier;
		protected DropDownList ddlCarrier;
		protected CompareValidator CompareValidator1;
		protected HiddenField hdnIdCarrier;
		protected Button btnApplyCarrier;
		protected DrameTec.Window.Dialog dlgForumCreate;
		protected UpdatePanel updCriticalForumCreate;
		protected DropDownList ddlCausa;
		protected CompareValidator cmvCausa;
		protected DropDownList DropDownCauseFactor;
		protected CompareValidator CmvCauseFactor;
		protected UpdatePanel UpdForumCreate;
		protected CheckBox chkForumCreate;
		protected TextBox txtObservations;
		protected Button btnAddForums;
		protected Label lblMessageCritical;

		#endregion

		#region Privated Fields

		private bool _vgLoadLayoutGrids;
		private bool _vgAddEditRelease;
		private bool _vgRejectRelease;
		#endregion
        #region Auto Properties
		protected char ReleaseType
		{
			get
			{
				var releaseType = Request.QueryString["Tipo"];

				var result = (!string.IsNullOrEmpty(releaseType) ? releaseType : "P").Trim()[0];

				switch (result)
				{
					case 'P':
					case 'S':
					case 'R':
						break;
					default:
						result = 'P';
						break;
				}

				return result;
			}
		}

		protected string ReleaseNumber
		{
			get
			{
				return txtReleaseNumber.Text.Trim();
			}

			set
			{
				lblSummaryNumber.Text = txtReleaseNumber.Text = value;
			}
		}

		protected decimal TotalQuantityToSchedule
		{
			get
			{
				decimal result;
				decimal.TryParse(lblTotalQuantity.Text, out result);
				return result;
			}
		}

		protected decimal InitialAccumulated
		{
			get
			{
				decimal result;
				decimal.TryParse(lblInitialAccumulated.Text, out result);
				return result;
			}

			set
			{
				lblSummaryInitialAccumulated.Text = lblInitialAccumulated.Text = value.ToString("N3");
				lblSummaryFinalAccumulated.ForeColor = lblFinalAccumulated.ForeColor = FinalAccumulated < value
				                                                                       	? Color.Red
				                                                                       	: value == FinalAccumulated
				                                                                       	  	? Color.Black
				                                                                       	  	: Color.Blue;
			}
		}

		protected decimal FinalAccumulated
		{
			get
			{
				decimal result;
				decimal.TryParse(lblFinalAccumulated.Text, out result);
				return result;
			}

			set
			{
				lblSummaryFinalAccumulated.Text = lblFinalAccumulated.Text = value.ToString("N3"); ;
				lblSummaryFinalAccumulated.ForeColor = lblFinalAccumulated.ForeColor = value < InitialAccumulated
				                                                                       	? Color.Red
				                                                                       	: value == InitialAccumulated
				                                                                       	  	? Color.Black
				                                                                       	  	: Color.Blue;
			}
		}

		protected decimal QuantityToShip
		{
			get
			{
				decimal result;
				decimal.TryParse(lblQuantityToShip.Text, out result);
				return result;
			}

			set
			{
				lblSummaryQuantityToShip.Text = lblQuantityToShip.Text = value.ToString("N3");
			}
		}

		protected decimal ShippedQuantity
		{
			get
			{
				decimal result;
				decimal.TryParse(lblShippedQuantity.Text, out result);
				return result;
			}

			set
			{
				lblSummaryShippedQuantity.Text = lblShippedQuantity.Text = value.ToString("N3");

				lblSummaryOvershipment.Text =
				lblOvershipment.Text =
				lblSummaryUndershipment.Text =
				lblUndershipment.Text = 0m.ToString("N3");
				lblSummaryOvershipment.ForeColor =
				lblSummaryUndershipment.ForeColor =
				lblOvershipment.ForeColor =
				lblUndershipment.ForeColor = Color.Black;

				if ((value > 0) || (FirmEvents.Count > 0 && FirmEvents[0].ConfirmedDate <= DateTime.Today))
				{
					var quantityToShip = QuantityToShip;
					var difference = value - quantityToShip;

					lblSummaryShippedQuantity.ForeColor =
						lblShippedQuantity.ForeColor =
						value < quantityToShip
							? Color.Red
							: value == quantityToShip
								? Color.Black
								: Color.Blue;

					if (difference > 0)
					{
						lblSummaryOvershipment.Text =
						lblOvershipment.Text = difference.ToString("N3");

						lblSummaryOvershipment.ForeColor =
						lblOvershipment.ForeColor = Color.Red;
					}
					else if (difference < 0)
					{
						lblSummaryUndershipment.Text =
						lblUndershipment.Text = (-difference).ToString("N3");

						lblSummaryUndershipment.ForeColor =
						lblUndershipment.ForeColor = Color.Red;
					}
				}
			}
		}

		protected ReleaseConfiguration CurrentReleaseConfiguration
		{
			get { return (ReleaseConfiguration)ViewState["CurrentReleaseConfiguration"]; }

			set
			{
				//Only change configuration when asked to 
				if (AllowChangingConfiguration)
				{
					ViewState["CurrentReleaseConfiguration"] = value;
					if (value != null)
					{
						QuantityPerPackage = value.QuantityPerPackage;
						if (value.QuantityPerPackage > 0)
							txtScheduledQuantity.Text = value.QuantityPerPackage.ToString("N3");
						else
							txtScheduledQuantity.Text = string.Empty;
					}
					else
					{
						QuantityPerPackage = 0m;
						aViewChangeConfiguration.InnerText = Resources.SupplyTrack.NoSuitableConfigurations;
					}
				}
				updateViewChangeConfigurationLink();
			}
		}

		protected List<ReleaseDetail> FirmEvents
		{
			get { return (List<ReleaseDetail>)(ViewState["FirmEvents"] ?? new List<ReleaseDetail>()); }

			set { ViewState["FirmEvents"] = value ?? new List<ReleaseDetail>(); }
		}

		protected List<ReleaseDetail> ForecastEvents
		{
			get { return (List<ReleaseDetail>)(ViewState["ForecastEvents"] ?? new List<ReleaseDetail>()); }

			set { ViewState["ForecastEvents"] = value ?? new List<ReleaseDetail>(); }
		}

		protected List<ReleaseDetail> FirmEventsInsert
		{
			get { return (List<ReleaseDetail>)(ViewState["FirmEventsInsert"] ?? new List<ReleaseDetail>()); }

			set { ViewState["FirmEventsInsert"] = value ?? new List<ReleaseDetail>(); }
		}

		protected List<ReleaseDetail> ForecastEventsInsert
		{
			get { return (List<ReleaseDetail>)(ViewState["ForecastEventsInsert"] ?? new List<ReleaseDetail>()); }

			set { ViewState["ForecastEventsInsert"] = value ?? new List<ReleaseDetail>(); }
		}

		protected List<ReleaseDetail> ReleaseEvents
		{

			get
			{
				var events = new List<ReleaseDetail>();

				events.AddRange(FirmEvents);
				events.AddRange(ForecastEvents);

				events.Sort(new ReleaseDetailDateComparer());

				return events;
			}

		}

		protected List<ReleaseDetail> PreviousReleaseEvents
		{

			get
			{
				var events = new List<ReleaseDetail>();

				events.AddRange(PreviousFirmEvents);
				events.AddRange(PreviousForecastEvents);

				events.Sort(new ReleaseDetailDateComparer());

				return events;
			}

		}

		protected List<ReleaseDetail> PreviousFirmEvents
		{
			get { return (List<ReleaseDetail>)(ViewState["PreviousFirmEvents"] ?? new List<ReleaseDetail>()); }

			set { ViewState["PreviousFirmEvents"] = value ?? new List<ReleaseDetail>(); }
		}

		protected List<ReleaseDetail> PreviousForecastEvents
		{
			get { return (List<ReleaseDetail>)(ViewState["PreviousForecastEvents"] ?? new List<ReleaseDetail>()); }

			set { ViewState["PreviousForecastEvents"] = value ?? new List<ReleaseDetail>(); }
		}

		protected List<ReleaseDetail> PreviousFirmEventsTemp
		{
			get { return (List<ReleaseDetail>)(ViewState["PreviousFirmEventsTemp"] ?? new List<ReleaseDetail>()); }

			set { ViewState["PreviousFirmEventsTemp"] = value ?? new List<ReleaseDetail>(); }
		}

		protected List<ReleaseDetail> PreviousForecastEventsTemp
		{
			get { return (List<ReleaseDetail>)(ViewState["PreviousForecastEventsTemp"] ?? new List<ReleaseDetail>()); }

			set { ViewState["PreviousForecastEventsTemp"] = value ?? new List<ReleaseDetail>(); }
		}

		protected DateTime FilterDate
		{
			get { return (DateTime)(ViewState["FilterDate"] ?? DateTime.Now); }
			set { ViewState["FilterDate"] = value; }
		}

		
		protected List<ReleaseDetail> TemporaryFirmEventConfirmation
		{
			get { return (List<ReleaseDetail>)(ViewState["TemporaryFirmEventConfirmation"] ?? new List<ReleaseDetail>()); }

			set { ViewState["TemporaryFirmEventConfirmation"] = value ?? new List<ReleaseDetail>(); }
		}

		protected List<ReleaseDetail> TemporaryForecastEventConfirmation
		{
			get { return (List<ReleaseDetail>)(ViewState["TemporaryForecastEventConfirmation"] ?? new List<ReleaseDetail>()); }

			set { ViewState["TemporaryForecastEventConfirmation"] = value ?? new List<ReleaseDetail>(); }
		}

		protected int IdRelease
		{
			get
			{
				var idRelease = Request.QueryString["IdRelease"];
				var result = (int)(ViewState["IdRelease"] ?? int.Parse(!string.IsNullOrEmpty(idRelease) ? idRelease : "-1"));
				return result > 0 ? result : -1;
			}

			set
			{
				ViewState["IdRelease"] = value > 0 ? value : -1;
			}
		}

		protected int IdPreviousRelease
		{
			get { return (int)(ViewState["IdPreviousRelease"] ?? -1); }

			set { ViewState["IdPreviousRelease"] = value > 0 ? value : -1; }
		}

		protected int IdNextRelease
		{
			get { return (int)(ViewState["IdNextRelease"] ?? -1); }

			set { ViewState["IdNextRelease"] = value > 0 ? value : -1; }
		}

		protected int IdOrderItem
		{
			get
			{
				var idOrderItem = Request.QueryString["IdDetalleOrden"];
				var result = int.Parse(!string.IsNullOrEmpty(idOrderItem) ? idOrderItem : "-1");
				return result > 0 ? result : -1;
			}
		}

		protected int IdReleaseConfiguration
		{
			get
			{
				var idReleaseConfiguration = Request.QueryString["IdReleaseConfiguration"];
				var result = int.Parse(!string.IsNullOrEmpty(idReleaseConfiguration) ? idReleaseConfiguration : "-1");
				return result > 0 ? result : -1;
			}
		}

		protected string Status
		{
			get { return hdnReleaseStatus.Value; }
			set
			{
				var statusDescription = Resources.SupplyTrack.New;
				var statusColor = Color.Black;

				switch (value)
				{
					case "A":
						statusDescription = Resources.SupplyTrack.Authorized;
						statusColor = Color.Blue;
						break;
					case "R":
						statusDescription = Resources.SupplyTrack.Rejected;
						statusColor = Color.Red;
						break;
					case "C":
						statusDescription = Resources.SupplyTrack.Confirmed;
						statusColor = Color.Black;
						break;
					case "S":
						statusDescription = Resources.SupplyTrack.Canceled;
						statusColor = Color.Red;
						break;
				}

				hdnReleaseStatus.Value = value;
			}
		}

		#endregion
	}
}
