using Microsoft.Reporting.WebForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.XPath;
using WebControlsEx;

using MELTEMEX.SupplyTrack.Clases;
using BrimelorCSV;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Catalogs;
#if false // a namespace no file declares (SupplyTrack.Objects.File); nothing in this file uses it
using SupplyTrack.Objects.File;
#endif
using SupplyTrack.Objects.Others;
using SupplyTrack.Tools;
using SupplyTrack.Web.Formas.Reportes.Pedimento;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage
    {
		#region EventHandlers and Methods

		private void SetVisibilityValidatorButton()
		{
			bool DocAttachedExist = this.existFile("GALDARIO", this.IdPrepedimento, "SAAIM3");
			this.btnSendSAAIM3.Visible = false;
			this.btnDesistPedimento.Visible = false;
			this.btnGenerateSAAIM3.Visible = false;
			this.btnEspejoSAAIM3.Visible = false;
			this.btnGenerateDesist.Visible = false;
			this.btnGenerateDeleteSignature.Visible = false;
			this.btnDeleteSignature.Visible = false;
			Pedimento objetoPedimento = this._objPedimentoBLL.Select(this.IdPrepedimento);
			SettingsBLL objSettingsBLL = new SettingsBLL(getLoginInfo());
			Settings response = new Settings();
			response = objSettingsBLL.SelectColumnValueFromSettinsByColumnNameBool("IsPedimentoValidationEnabled");
			if (response.BoolResult)
			{
				#region VALIDACIÓN CONSOLIDATED = TRUE(PERMITIDO)
				if (objetoPedimento != null)
				{
					IList<ClavePedimento> ClavesPedimento = new List<ClavePedimento>();
					ClavesPedimento = this._objPedimentoBLL.SelectClavesPedimento(new ClavePedimento() { IdClave = objetoPedimento.IdClavePedimentoReal, TipoOperacion = objetoPedimento.TipoOperacion.ToString().ToCharArray()[0] });
					bool esVirtual = false;
					if (ClavesPedimento.Count == 1)
					{
						if (ClavesPedimento[0].Virtual == true)
						{
							esVirtual = true;
						}
					}
					// PEDIMENTO CONSOLIDADO Y TIPO DE AGENTE EMISOR
					if (objetoPedimento.Consolidated && !esVirtual)
					{
						#region VALIDACIÓN PEDIMENTO TIPO AGENTE CONSOLIDADO = TRUE(CONSOLIDADO PARCIAL)
						if (objetoPedimento.ConsolidatedClose == false && string.IsNullOrWhiteSpace(objetoPedimento.ElectronicAcknowledge))
						{
							// Deshabilitamos la validación al número de acuse de honorarios del SAAIM3
							this.reqTxtNumAcuseValor.Enabled = false;
							// Permitir que los usuarios puedan generar SAAIM3
							this.btnGenerateSAAIM3.Visible = true;
						}
						#endregion
						#region VALIDACIÓN PEDIMENTO TIPO AGENTE CONSOLIDADO = TRUE (CONSOLIDADO CERRADO)
						else 
							if (objetoPedimento.ConsolidatedClose == true && objetoPedimento.Cerrado == true && objPedimentoBLL.IsPedimentoYTienePartidasBLL(IdPrepedimento) &&
							(string.IsNullOrEmpty(objetoPedimento.ElectronicAcknowledgePedComplete) && string.IsNullOrWhiteSpace(objetoPedimento.ElectronicAcknowledgePedComplete)))
						{
							btnGenerateSAAIM3.Visible = true;
							btnEspejoSAAIM3.Visible = true;
						}
						#endregion
						#region VALIDACIÓN PEDIMENTO TIPO AGENTE CONSOLIDADO = TRUE (CONSOLIDADO PARCIAL - CERRADO)
						else 
							if (objetoPedimento.Cerrado == true && objPedimentoBLL.IsPedimentoYTienePartidasBLL(IdPrepedimento))
						{
							//Ver sólo FIEL Ver codigo SAAIM3
							btnEspejoSAAIM3.Visible = true;
						}
						#endregion

						if (!new SecurityBLL(LoginInfo.CurrentLoginInfo).IsInRole("1806"))
						{
							btnGenerateSAAIM3.Visible = false;
						}
						if (!new SecurityBLL(LoginInfo.CurrentLoginInfo).IsInRole("1808"))
						{
							btnEspejoSAAIM3.Visible = false;
						}

						if ((!objetoPedimento.ConsolidatedClose && (!string.IsNullOrWhiteSpace(objetoPedimento.ElectronicAcknowledge)))
							|| (objetoPedimento.ConsolidatedClose && (!string.IsNullOrWhiteSpace(objetoPedimento.ElectronicAcknowledgePedComplete))))
						{

							if (new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("IsPedimentoSendSAAIM3Enabled").BoolResult)
							{
								this.btnDesistPedimento.Visible = true;
								this.btnDeleteSignature.Visible = true;
							}

							this.btnGenerateDesist.Visible = true;
							this.btnGenerateDeleteSignature.Visible = true;
						}

					}
					// PEDIMENTO CONSOLIDADO PERO NO CORRESPONDE AL TIPO DEL REGISTRO
					else if (objetoPedimento.Consolidated && esVirtual)
					{
						#region VALIDACIÓN PEDIMENTO TIPO AGENTE CONSOLIDADO = TRUE(CONSOLIDADO PARCIAL) PERO NO CORRESPONDE AL TIPO DEL REGISTRO
						#region VALIDACIÓN PEDIMENTO COMPEMENTARIO 3
						if (string.IsNullOrEmpty(objetoPedimento.ElectronicAcknowledge))
						{
							// Deshabilitamos la validación al número de acuse de honorarios del SAAIM3
							this.reqTxtNumAcuseValor.Enabled = false;
							// Permitir que los usuarios puedan generar SAAIM3
							this.btnGenerateSAAIM3.Visible = true;
						}
						#endregion
						#region VALIDACIÓN PEDIMENTO NO COMPEMENTARIO 3
						else if (objetoPedimento.Cerrado == true && objPedimentoBLL.IsPedimentoYTienePartidasBLL(IdPrepedimento) && (string.IsNullOrEmpty(objetoPedimento.ElectronicAcknowledgePedComplete) || string.IsNullOrWhiteSpace(objetoPedimento.ElectronicAcknowledgePedComplete)))
						{
							btnGenerateSAAIM3.Visible = true;
							btnEspejoSAAIM3.Visible = true;
						}
						#endregion
						#region VALIDACIÓN SÓLO MOSTRAR ESPEJO PEDIMENTO COMPLEMENTARIO
						else if (objetoPedimento.Cerrado == true && objPedimentoBLL.IsPedimentoYTienePartidasBLL(IdPrepedimento))
						{
							//Ver sólo FIEL Ver codigo SAAIM3
							btnEspejoSAAIM3.Visible = true;
						}
						#endregion
						if (!new SecurityBLL(LoginInfo.CurrentLoginInfo).IsInRole("1806"))
						{
							btnGenerateSAAIM3.Visible = false;
						}
						if (!new SecurityBLL(LoginInfo.CurrentLoginInfo).IsInRole("1808"))
						{
							btnEspejoSAAIM3.Visible = false;
						}
						if (!string.IsNullOrEmpty(objetoPedimento.ElectronicAcknowledge) || (!string.IsNullOrEmpty(objetoPedimento.ElectronicAcknowledgePedComplete) || !(string.IsNullOrWhiteSpace(objetoPedimento.ElectronicAcknowledgePedComplete))))
						{

							if (new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("IsPedimentoSendSAAIM3Enabled").BoolResult)
							{
								this.btnDesistPedimento.Visible = true;
								this.btnDeleteSignature.Visible = true;
							}

							this.btnGenerateDesist.Visible = true;
							this.btnGenerateDeleteSignature.Visible = true;
						}
						#endregion
					}
					// PEDIMENTO NO CONSOLIDADO
					else if (!objetoPedimento.Consolidated)
					{
						#region VALIDACIÓN PEDIMENTO TIPO AGENTE CONSOLIDADO = FALSE Y TIPO DEL REGISTRO = NORMAL
						if (objetoPedimento.Cerrado == true && objPedimentoBLL.IsPedimentoYTienePartidasBLL(IdPrepedimento) && (string.IsNullOrEmpty(objetoPedimento.ElectronicAcknowledgePedComplete) || string.IsNullOrWhiteSpace(objetoPedimento.ElectronicAcknowledgePedComplete)))
						{
							// Permitir que los usuarios puedan generar SAAIM3
							if ((new SecurityBLL(LoginInfo.CurrentLoginInfo).IsInRole("1806")))
							{
								this.btnGenerateSAAIM3.Visible = true;
							}

						}
						#endregion
						#region VALIDACIÓN PEDIMENTO TIPO AGENTE CONSOLIDADO = FALSE Y TIPO DEL REGISTRO = NORMAL SAAIM ESPEJO
						if (objetoPedimento.Cerrado == true && objPedimentoBLL.IsPedimentoYTienePartidasBLL(IdPrepedimento))
						{
							if ((new SecurityBLL(LoginInfo.CurrentLoginInfo).IsInRole("1808")))
							{
								btnEspejoSAAIM3.Visible = true;
							}

						}
						#endregion
						#region VALIDACIÓN DESIST
						if (!string.IsNullOrWhiteSpace(objetoPedimento.ElectronicAcknowledgePedComplete))
						{

							if (new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("IsPedimentoSendSAAIM3Enabled").BoolResult)
							{
								this.btnDesistPedimento.Visible = true;
								this.btnDeleteSignature.Visible = true;
							}

							this.btnGenerateDesist.Visible = true;
							this.btnGenerateDeleteSignature.Visible = true;
						}
						#endregion
					}
				}
				#endregion
			}
			if (new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("IsPedimentoSendSAAIM3Enabled").BoolResult)
			{
				#region MOSTRAR BOTÓN ENVIAR SAAIM3
				if (objetoPedimento != null)
				{
					IList<ClavePedimento> ClavesPedimento = new List<ClavePedimento>();
					ClavesPedimento = this._objPedimentoBLL.SelectClavesPedimento(new ClavePedimento() { IdClave = objetoPedimento.IdClavePedimentoReal, TipoOperacion = objetoPedimento.TipoOperacion.ToString().ToCharArray()[0] });
					bool esVirtual = false;
					if (ClavesPedimento.Count == 1)
					{
						if (ClavesPedimento[0].Virtual == true)
						{
							esVirtual = true;
						}
					}
					// PEDIMENTO CONSOLIDADO Y TIPO DE AGENTE EMISOR
					if (objetoPedimento.Consolidated && !esVirtual)
					{
						#region VALIDACIÓN PEDIMENTO TIPO AGENTE CONSOLIDADO = TRUE(CONSOLIDADO PARCIAL)
						if (objetoPedimento.ConsolidatedClose == false && string.IsNullOrWhiteSpace(objetoPedimento.ElectronicAcknowledge))
						{
							// Deshabilitamos la validación al número de acuse de honorarios del SAAIM3
							this.reqTxtNumAcuseValor.Enabled = false;
							this.btnSendSAAIM3.Value = Resources.SupplyTrack.SendPreviousSAAIM3;
							this.btnSendSAAIM3.Visible = DocAttachedExist;
						}
						#endregion
					}
					// PEDIMENTO CONSOLIDADO PERO NO CORRESPONDE AL TIPO DEL REGISTRO
					if (objetoPedimento.Consolidated && esVirtual)
					{
						#region VALIDACIÓN PEDIMENTO TIPO AGENTE CONSOLIDADO = TRUE(CONSOLIDADO PARCIAL) PERO NO CORRESPONDE AL TIPO DEL REGISTRO
						#region VALIDACIÓN PEDIMENTO COMPEMENTARIO 3
						if (objetoPedimento.Cerrado == false && string.IsNullOrWhiteSpace(objetoPedimento.ElectronicAcknowledge))
						{
							// Deshabilitamos la validación al número de acuse de honorarios del SAAIM3
							this.reqTxtNumAcuseValor.Enabled = false;
							this.btnSendSAAIM3.Value = Resources.SupplyTrack.SendPreviousSAAIM3;
							this.btnSendSAAIM3.Visible = DocAttachedExist;
						}
						#endregion
						#endregion
					}
					#region VALIDACIÓN PEDIMENTO NO COMPEMENTARIO 3
					if (objetoPedimento.Cerrado == true && string.IsNullOrEmpty(objetoPedimento.ElectronicAcknowledgePedComplete))
					{
						this.btnSendSAAIM3.Visible = DocAttachedExist;
					}
					#endregion
				}
				#endregion
			}
		}

		[WebMethod(EnableSession = true)]
		public static bool PedimentoHasSAAIM3(int p_IdPrepedimento)
		{
			PedimentoBLL _objPedimentoBLL = new PedimentoBLL(LoginInfo.CurrentLoginInfo);
			return _objPedimentoBLL.PedimentoHasSAAIM3(p_IdPrepedimento);
		}

		protected void GenerateSAAIM3_Click(object sender, EventArgs e)
		{
			try
			{
				string FileName = string.Empty;
				string File = string.Empty;
				string TypeAttachment = "SAAIM3";

				PedimentoBLL objPedimentoBLL = new PedimentoBLL(LoginInfo.CurrentLoginInfo);
				Pedimento pedimento = new Pedimento();
				pedimento.IdPrepedimento = this.IdPrepedimento;
				pedimento.PrevalidatorCode = this.txtPrevalidatorCode.Text;
				objPedimentoBLL.UpdatePrevalidatorCode(pedimento);
				UploadFileSAAIM3(this.IdPrepedimento, out FileName, out File, "1", ConfigurationSettings.GenerarAcuseOAcusedeParteCompletoTipo.Acuse);
				objPedimentoBLL.AttachFileToPedimento(this.IdPrepedimento, File, FileName, "text/plain", TypeAttachment);
				this.btnGenerateSAAIM3.Visible = false;
				this.btnSendSAAIM3.Visible = new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("IsPedimentoSendSAAIM3Enabled").BoolResult;
				ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenFilesSAAIM3", "window.open('../Web/Forms/Pag_AttachFile.aspx?DocType=GALDARIO&Id=" + this.txtIdPrepedimento.Value + "', null, 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
				clsActionLog.Insert(ApplicationSettings.ConnectionString, 1, "GenerarSAAIM3", IdPrepedimento);
			}
			catch (WebException Ex)
			{
				errorMessages.DataSource = getSupplyTrackErrorMessage(Ex.Message);
				errorMessages.DataBind();
				placeError.Visible = true;
			}
			catch (SupplyTrackValidationException Ex)
			{
				errorMessages.DataSource = getSupplyTrackErrorMessage(Ex.Message);
				errorMessages.DataBind();
				placeError.Visible = true;
			}
			catch (Exception Ex)
			{
				LabelMessage.Text = Ex.Message;
				placeError.Visible = true;
			}
		}

		protected void GenerateEspejoSAAIM3_Click(object sender, EventArgs e)
		{
			try
			{
				string FileName = string.Empty;
				string File = string.Empty;

				PedimentoBLL objPedimentoBLL = new PedimentoBLL(LoginInfo.CurrentLoginInfo);
				UploadFileSAAIM3(this.IdPrepedimento, out FileName, out File, "1", ConfigurationSettings.GenerarAcuseOAcusedeParteCompletoTipo.AcuseCompleto);
				if (!String.IsNullOrEmpty(File))
				{
					byte[] bytes = System.Text.Encoding.ASCII.GetBytes(File);
					Guid fileGuid;
					using (MemoryStream stream = new MemoryStream(bytes))
					{
						BinaryFileBLL objBinaryFileBLL = new BinaryFileBLL(LoginInfo.CurrentLoginInfo);
						fileGuid = objBinaryFileBLL.UploadFile(stream, FileName, ContentType);

					}
					ScriptManager.RegisterStartupScript(this, this.GetType(), "me", "javascript:window.open('../WEB/Forms/Pag_DownloadFile.aspx?Tipo=EspejoSAAIM3&GUID=" + fileGuid + "','DownloadFile','width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
				}
			}
			catch (WebException Ex)
			{
				errorMessages.DataSource = getSupplyTrackErrorMessage(Ex.Message);
				errorMessages.DataBind();
				placeError.Visible = true;
			}
			catch (SupplyTrackValidationException Ex)
			{
				errorMessages.DataSource = getSupplyTrackErrorMessage(Ex.Message);
				errorMessages.DataBind();
				placeError.Visible = true;
			}
			catch (Exception Ex)
			{
				LabelMessage.Text = Ex.Message;
				placeError.Visible = true;
			}
		}

		public BinaryFile GetBinaryFile(string DocumentType, int idPedimento, string attachKey)
		{
			AttachedFileFinder filter = new AttachedFileFinder();
			DocumentTypeBLL objDocumentTypeBLL = new DocumentTypeBLL(SupplyTrackPage.getLoginInfo());
			MLDDocumentType doc = new MLDDocumentType();
			doc.Code = DocumentType;
			doc.Culture = "en-US";
			MLDDocumentType objeto = objDocumentTypeBLL.SelectDocumentType(doc);
			if (objeto != null)
				filter.IdDocumentType = objeto.IdDocumentType;
			else
				return null;
			filter.DocumentID = idPedimento;
			filter.Culture = "en-US";
			SupplyTrack.Objects.AttachmentTypeFinder objFilterType = new SupplyTrack.Objects.AttachmentTypeFinder();
			SupplyTrack.DAL.AttachmentTypeDAL obj = new SupplyTrack.DAL.AttachmentTypeDAL();
			objFilterType.Key = attachKey;
			SupplyTrack.Objects.AttachmentType AttachmentType = obj.SelectAttachmentTypeByKey(objFilterType);
			if (AttachmentType != null)
				filter.IdAttachmentType = AttachmentType.IdAttachmentType;
			else
				return null;
			filter.documentType_String = DocumentType;

			AttachedFileBLL objAttachedFilesBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
			IList<AttachedFile> list = new List<AttachedFile>();
			list = objAttachedFilesBLL.SelectAttachedFilesDocument(filter);
			if (list != null)
			{
				LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
				BinaryFileBLL objBinaryFileBLL = new BinaryFileBLL(lInfo);
				BinaryFile response2 = new BinaryFile();
				BinaryFile filter2 = new BinaryFile();
				filter2.FileGUID = list[0].FileGUID;
				response2 = objBinaryFileBLL.SelectBinaryFileByGUID(filter2);
				return response2;
			}
			else
				return null;
		}

		public bool existFile(string DocumentType, int idPedimento, string AttachedType)
		{
			AttachedFileFinder filter = new AttachedFileFinder();
			AttachedFileBLL objAttachedFilesBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
			IList<AttachedFile> list = new List<AttachedFile>();
			DocumentTypeBLL objDocumentTypeBLL = new DocumentTypeBLL(SupplyTrackPage.getLoginInfo());
			MLDDocumentType doc = new MLDDocumentType();
			doc.Code = DocumentType;
			doc.Culture = "en-US";
			MLDDocumentType objDocumentType = objDocumentTypeBLL.SelectDocumentType(doc);
			if (objDocumentType != null)
				filter.IdDocumentType = objDocumentType.IdDocumentType;
			filter.DocumentID = idPedimento;
			filter.Culture = "en-US";
			SupplyTrack.Objects.AttachmentTypeFinder objFilterType = new SupplyTrack.Objects.AttachmentTypeFinder();
			SupplyTrack.DAL.AttachmentTypeDAL objST = new SupplyTrack.DAL.AttachmentTypeDAL();
			objFilterType.Key = AttachedType;
			SupplyTrack.Objects.AttachmentType objAt = objST.SelectAttachmentTypeByKey(objFilterType);
			if (objAt != null)
				filter.IdAttachmentType = objAt.IdAttachmentType;
			filter.documentType_String = DocumentType;
			list = objAttachedFilesBLL.SelectAttachedFilesDocument(filter);
			if (list != null && list.Count > 0)
			{
				return true;
			}
			else return false;
		}

		public bool DiferenteFechaPagoMethod(int p_IdPrepedimento)
		{
			PedimentoBLL objPedimentoBLL = new PedimentoBLL(LoginInfo.CurrentLoginInfo);
			Pedimento pedimento = new Pedimento();
			pedimento = objPedimentoBLL.Select(p_IdPrepedimento);
			DateTime currentDate = DateTime.Today;
			if (pedimento != null)
			{
				if (pedimento.FechaPago.ToString("d") != currentDate.ToString("d"))
				{
					return true;
				}
			}
			return false;
		}

		protected void btnConfirmSendSAAIM3_Click(object sender, EventArgs e)
		{
			try
			{
				string fileName = string.Empty;
				string str = string.Empty;
				if (DiferenteFechaPago)
				{
					PedimentoBLL objPedimentoBLL = new PedimentoBLL(LoginInfo.CurrentLoginInfo);
					Pedimento objetoPedimento = new Pedimento();
					objetoPedimento = objPedimentoBLL.Select(IdPrepedimento);
					objetoPedimento.FechaPago = DateTime.Today;
					objPedimentoBLL.UpdateFechaPago(objetoPedimento);
					string TypeAttachment = "SAAIM3";
					UploadFileSAAIM3(this.IdPrepedimento, out fileName, out str, "1", ConfigurationSettings.GenerarAcuseOAcusedeParteCompletoTipo.Acuse);
					objPedimentoBLL.AttachFileToPedimento(this.IdPrepedimento, str, fileName, "text/plain", TypeAttachment);
					this.txtFechaPago.Text = DateTime.Today.ToString("d");
				}
				if (fileName == string.Empty && str == string.Empty)
				{
					GetFileSAAIM3(this.IdPrepedimento, out fileName, out str);
				}
				UploadFileToFTPSAAIM3(this.IdPrepedimento, fileName, str);
				UploadResponseFromValidadorPedimento(this.IdPrepedimento);
				btnOpenViewResponseValidator.Visible = true;
			}
			catch (WebException Ex)
			{
				errorMessages.DataSource = getSupplyTrackErrorMessage(Ex.Message);
				errorMessages.DataBind();
				placeError.Visible = true;
				btnOpenViewResponseValidator.Visible = false; 
			}
			catch (SupplyTrackValidationException Ex)
			{
				errorMessages.DataSource = getSupplyTrackErrorMessage(Ex.Message);
				errorMessages.DataBind();
				placeError.Visible = true;
				btnOpenViewResponseValidator.Visible = false; 
			}
		}

	

		protected void btnConfirmDesistPedimento_Click(object sender, EventArgs e)
		{
			try
			{
				string fileName = string.Empty;
				string str = string.Empty;

				string TypeAttachment = "SAAIM3Desist";
				
				PedimentoBLL objPedimentoBLL = new PedimentoBLL(LoginInfo.CurrentLoginInfo);
				UploadFileSAAIM3(this.IdPrepedimento, out fileName, out str, "3",ConfigurationSettings.GenerarAcuseOAcusedeParteCompletoTipo.Acuse);
				UploadFileToFTPSAAIM3(this.IdPrepedimento, fileName, str);

				objPedimentoBLL.AttachFileToPedimento(this.IdPrepedimento, str, fileName, "text/plain", TypeAttachment);
				UploadResponseFromValidadorPedimento(this.IdPrepedimento);
			}
			catch (WebException Ex)
			{
				errorMessages.DataSource = getSupplyTrackErrorMessage(Ex.Message);
				errorMessages.DataBind();
				placeError.Visible = true;
			}
			catch (SupplyTrackValidationException Ex)
			{
				errorMessages.DataSource = getSupplyTrackErrorMessage(Ex.Message);
				errorMessages.DataBind();
				placeError.Visible = true;
			}
		}

		public void CargarCombosHeader(bool nuevo)
		{
			string connString = ApplicationSettings.ConnectionString;
			DataSet ds = clsPrepedimento.ConsultarPrepedimento(connString, this.IdPrepedimento, Session["culture"].ToString());
			DataTable table = ds.Tables[0];
			Pedimento objetoPedimento = null;

			CatalogoBLL objCatalagoBLL = new CatalogoBLL(getLoginInfo());

			IList<ObjectWS> listComDestino = new List<ObjectWS>();
			IList<ObjectWS> listTrans = new List<ObjectWS>();
			IList<ObjectWS> listAduanaES = new List<ObjectWS>();

			listComDestino = objCatalagoBLL.SelectCatalogoDestino();
			listTrans = objCatalagoBLL.SelectCatalogoTransporte();
			listAduanaES = objCatalagoBLL.SelectCatalogoAduanaES();

			if (!nuevo)
			{
				objetoPedimento = objPedimentoBLL.Select(this.IdPrepedimento);

				if (table.Rows.Count > 0)
				{
					objetoPedimento.DestinoOrigen = table.Rows[0]["DestinoOrigen"].ToString();
					if (table.Rows[0]["IdDestinoOrigen"].ToString() != string.Empty)
					{
						objetoPedimento.IdDestinoOrigen = Convert.ToInt32(table.Rows[0]["IdDestinoOrigen"].ToString());
					}
				}
			}

			if (listAduanaES != null)
			{
				if (cmbClavesAduanaES.SelectedValue == "-1")
				{
					cmbClavesAduanaES.DataSource = null;
					cmbClavesAduanaES.DataBind();		
					FillObjects.LimpiarCombo(cmbClavesAduanaES);
					FillObjects.LlenarComboObjectWS(cmbClavesAduanaES, listAduanaES, "Value", "ID", true); 
				}
				txtAduanaES.Visible = false;
				if (objetoPedimento != null && !nuevo)
					FillObjects.BuscarEnCombo(cmbClavesAduanaES, objetoPedimento.IdAduana.ToString());
			}

			if (listComDestino != null)
			{
				ddlComDestino.Visible = true;
				if (ddlComDestino.SelectedValue == "-1")
				{
					ddlComDestino.DataSource = null;
					ddlComDestino.DataBind();		
					FillObjects.LimpiarCombo(ddlComDestino);
					FillObjects.LlenarComboObjectWS(ddlComDestino, listComDestino, "Value", "ID", true);				
				}
				txtDestino.Visible = false;
				if (objetoPedimento != null && !nuevo)
					FillObjects.BuscarEnCombo(ddlComDestino, objetoPedimento.IdDestinoOrigen.ToString());
			}

			if (listTrans != null)
			{
				if (cmbClavesTransporteEntrada.SelectedValue == "-1")
				{
					cmbClavesTransporteEntrada.DataSource = null;
					cmbClavesTransporteEntrada.DataBind();
					FillObjects.LimpiarCombo(cmbClavesTransporteEntrada);
					FillObjects.LlenarComboObjectWS(cmbClavesTransporteEntrada, listTrans, "Value", "ID", true); 
				}
				if (objetoPedimento != null && !nuevo)
					FillObjects.BuscarEnCombo(cmbClavesTransporteEntrada, objetoPedimento.IdTransporteEntradaReal.ToString());
			}

			if (listTrans != null)
			{
				cmbClavesTransporteArribo.Visible = true;
				if (cmbClavesTransporteArribo.SelectedValue == "-1")
				{
					cmbClavesTransporteArribo.DataSource = null;
					cmbClavesTransporteArribo.DataBind();
					FillObjects.LimpiarCombo(cmbClavesTransporteArribo);
					FillObjects.LlenarComboObjectWS(cmbClavesTransporteArribo, listTrans, "Value", "ID", true); 
				}
				txtTransporteArribo.Visible = false;
				if (objetoPedimento != null && !nuevo)
					FillObjects.BuscarEnCombo(cmbClavesTransporteArribo, objetoPedimento.IdTransporteArribo.ToString());
			}

			if (listTrans != null)
			{
				if (cmbClavesTransporteSalida.SelectedValue == "-1")
				{
					cmbClavesTransporteSalida.DataSource = null;
					cmbClavesTransporteSalida.DataBind();	
					FillObjects.LimpiarCombo(cmbClavesTransporteSalida);
					FillObjects.LlenarComboObjectWS(cmbClavesTransporteSalida, listTrans, "Value", "ID", true);
				}
				txtTransporteSalida.Visible = false;
				if (objetoPedimento != null && !nuevo)
					FillObjects.BuscarEnCombo(cmbClavesTransporteSalida, objetoPedimento.IdTransporteSalida.ToString());
			}

			if (objetoPedimento != null && objetoPedimento.Cerrado == true)
			{
				cmbClavesAduanaES.Enabled = false;
				ddlComDestino.Enabled = false;
				cmbClavesTransporteEntrada.Enabled = false;
				cmbClavesTransporteArribo.Enabled = false;
				cmbClavesTransporteSalida.Enabled = false;
				txtPesoBrutoTxt.Enabled = false;
				txtBulksTxt.Enabled = false;
				txtValorSegurosValue.Enabled = false;
			}
		}
		#endregion

		protected void btnConfirmPaymentRequisition_Click(object sender, EventArgs e)
		{
			PedimentoBLL objPedimento = new PedimentoBLL(LoginInfo.CurrentLoginInfo);

			int attachDocID = IdPrepedimento;
			SettingsBLL objSettings = new SettingsBLL(getLoginInfo());
			bool showPaymentResponse = objSettings.SelectShowPaymentRequisition(int.Parse(Session["IdCompania"].ToString()));

			try
			{
				string fileName = string.Empty;
				string content = string.Empty;
				string typeAttachment = "PaymentRequisition";

				List<string> errorMsg = new List<string>();
				BinaryFile file = GetBinaryFile("GALDARIO", attachDocID, typeAttachment);

				BinaryFileBLL objBFile = new BinaryFileBLL(getLoginInfo());
				MemoryStream content2 = null;
				objBFile.DownloadFileData(ref file, ref content2);
				byte[] fileBytes = content2.ToArray();
				content = Encoding.ASCII.GetString(fileBytes);
				fileName = file.FileName;

				objPedimento.UploadFileToFTPPaymentRequisition(attachDocID, fileName, content, errorMsg);

				if (errorMsg.Count == 0)
				{
					string rfc = string.Empty, patente = string.Empty, pedimento = string.Empty, aduana = string.Empty, carta = string.Empty;
					int bases = 0, saldirecibo = 0;

					if (content != string.Empty)
					{
                        string[] lines = content.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

						foreach (string line in lines)
						{
							string operation = line.Substring(0, 2);
							switch (operation)
							{
								case "10":
									rfc = line.Substring(2, 2);
									patente = line.Substring(4, 2);
									pedimento = line.Substring(6, 4);
									aduana = line.Substring(10, 7);
									carta = line.Substring(34, 5);
									saldirecibo = int.Parse(line.Substring(39, 12));
									break;
								case "20":
                                    if (int.Parse(line.Substring(8, 3).Trim()) == 0)
                                    {
                                        bases += int.Parse(line.Substring(11, 12));
                                    }
									break;
							}
						}
						if (objPedimento.SolicitudPagoActualizada(patente, pedimento, aduana, rfc, carta, saldirecibo, bases, fileName, errorMsg))
						{
							if (showPaymentResponse)
							{
								btnPaymentResponse.Visible = true;
							}
							this.lblEstatus.Text = this.LocRM.GetString("PagoSolicitado");
						}
					}
				}
				else
				{
					errorMessages.DataSource = errorMsg;
					errorMessages.DataBind();
					placeError.Visible = true;
				}
			}
			catch (WebException Ex)
			{
				errorMessages.DataSource = getSupplyTrackErrorMessage(Ex.Message);
				errorMessages.DataBind();
				placeError.Visible = true;
			}
			catch (SupplyTrackValidationException Ex)
			{
				errorMessages.DataSource = getSupplyTrackErrorMessage(Ex.Message);
				errorMessages.DataBind();
				placeError.Visible = true;
			}
		}
	}
}
