/*
 * Pulls pipe-delimited customs layout text files from per-configuration FTP servers, checks every
 * field of each line, and stores each line that passes through the "InsertarInfoLayoutSAAIM3FTP"
 * stored procedure. TaskSAAIM3FTP drives the run: for each configuration it downloads one named
 * file or every .txt file in the remote directory, then calls ValidarRegistrosInfoLayout, which
 * hands each line to ProcesaRegistros. ProcesaRegistros adds every rule failure to the shared
 * lstErrores list, which the task saves to the log table and SendMail turns into an attachment, so
 * lstErrores must be reset before each file. After validation the file is uploaded under a new
 * name to the server set in ApplicationSettings, deleted from its source, and old .txt files on
 * the ApplicationSettings server are purged at the end.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Linq;
using System.Text;  //para el manejo del StringBuilder
using System.IO;
using System.Data.SqlClient;
using System.Globalization;
using System.Net;
using Brimelor.Shared.Tools;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using EnterpriseDT.Util.Debug;
using EnterpriseDT.Net.Ftp;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business layer for one layout line type; besides the FTP import it exposes a report query
    /// and two pass-through calls for mass-loading records.
    /// </summary>
    public class InfoLayoutSAAIM3FTPBLL : GenericBLL<InfoLayoutSAAIM3FTP, InfoLayoutSAAIM3FTPDAL, int, InfoLayoutSAAIM3FTP>
    {
        /// <summary>
        /// Numbering matches the arrCampos field positions that ProcesaRegistros reads for
        /// positions 0 to 55; the SqlParameter array it builds is offset by two, so field N goes
        /// into array[N + 2] (for example Aduana, field 6, becomes array[8]).
        /// </summary>
        public enum FTPFileData
        {
            TipoOperacion = 0,
            NumeroPedimento = 1,
            Patente = 2,
            ClavePedimento = 3,
            PedimentoOriginal = 4,
            Observaciones = 5,
            Aduana = 6,
            FechaPago = 7,
            ValorAduana = 8,
            ValorComercial = 9,
            IVA = 10,
            FormaPagoIVA = 11,
            DTA = 12,
            FormaPagoDTA = 13,
            IGI = 14,
            FormaPagoIGI = 15,
            IEPS = 16,
            FormaPagoIEPS = 17,
            COVE = 18,
            NumeroFactura = 19,
            FechaFactura = 20,
            DescripcionMercancia = 21,
            CodigoPlanta = 22,
            DescripcionPlanta = 23,
            TipoMercancia = 24,
            Fraccion = 25,
            Proveedor = 26,
            DomicilioProveedor = 27,
            IDFiscalProveedor = 28,
            PaisVendedor = 29,
            PaisOrigen = 30,
            TipoCambio = 31,
            ReferenciaAgenteAduanal = 32,
            TipoFlete = 33,
            AnticipoMN = 34,
            AnticipoUSD = 35,
            ImporteUSD = 36,
            NumeroUnidades = 37,
            UnidadMedida = 38,
            Prevalid = 39,
            FormaPagoPrevalid = 40,
            IVAPRV = 41,
            FormaPagoIVAPRV = 42,
            Tratado = 43,
            Cupo = 44,
            HonorariosAgenteAduanal = 45,
            FacturaFletesNac = 46,
            MontoFletesNac = 47,
            GastosComprobados = 48,
            IVAHonorarios = 49,
            ErogacionesExtranjero = 50,
            AcarreosManiobras = 51,
            Total = 52,
            CuentaGastos = 53,
            ProveedorCentralizado = 54,
            Comentarios = 55,
            FechaCreacion = 56,
            FechaModificacion = 57,
        }

        private InfoLayoutSAAIM3FTPDAL objInfoLayoutSAAIM3FTPDAL = new InfoLayoutSAAIM3FTPDAL();
		/// <summary>
		/// Per-file error buffer shared by ProcesaRegistros (writer), TaskSAAIM3FTP (saves it to
		/// the log table) and SendMail (builds the attachment and chooses the mail body); its
		/// contents only describe one file if it is replaced before that file is validated.
		/// </summary>
		private List<InfoLayoutSAAIM3FTPLog> lstErrores = new List<InfoLayoutSAAIM3FTPLog>();

		public InfoLayoutSAAIM3FTPBLL(LoginInfo li) : base(li)
		{
		}

		/// <summary>
		/// Entry point for the scheduled task; every message goes to control.Log, and each
		/// configuration is handled in turn with its own download, validation, logging, optional
		/// mail and file moves.
		/// </summary>
		public void TaskSAAIM3FTP(TaskControl control)
		{
			SAAIM3ConfigFTPBLL sAAIM3ConfigFTPBLL = new SAAIM3ConfigFTPBLL(li);
			IList<SAAIM3ConfigFTP> configurations = new List<SAAIM3ConfigFTP>();
			InfoLayoutSAAIM3FTPLogBLL infoLayoutSAAIM3FTPLogBLL = new InfoLayoutSAAIM3FTPLogBLL(li);
			// Every stored configuration is processed; there is no filter on an active flag here.
			configurations = sAAIM3ConfigFTPBLL.SelectAll();
			foreach (SAAIM3ConfigFTP configuration in configurations)
			{
				// A configuration with a FileName reads that single file; one without it reads
				// every .txt file in the server's root listing instead.
				if (!string.IsNullOrEmpty(configuration.FileName))
				{
					string text = ConsultarInfoLayout(configuration);
					// ConsultarInfoLayout returns null only when the download or read threw, so a
					// failed download skips validation, mail and file moves for this
					// configuration. An empty file still goes on: validation adds nothing, the log
					// says "Sin errores", and OcultarArchivo skips the upload because it has zero
					// bytes.
					if (text != null)
					{
						// Reset before validation so the errors saved and mailed below belong to
						// this file only, not to the previous configuration.
						lstErrores = new List<InfoLayoutSAAIM3FTPLog>();
						// Lines that pass are written to the database inside this call, one by
						// one, so a file with some bad lines still stores its good lines.
						ValidarRegistrosInfoLayout(text, configuration.IdEntidadDespacho, configuration.IdCompany);
						// Only failures reach lstErrores; the success log entry for each stored
						// line is inserted directly by ProcesaRegistros, so it does not count here
						// and does not turn the mail into the error version.
						if (lstErrores.Count > 0)
						{
							foreach (InfoLayoutSAAIM3FTPLog item in lstErrores)
							{
								infoLayoutSAAIM3FTPLogBLL.Insert(item);
							}
							// The company name is read through EntidadBLL each time a message is
							// written.
							control.Log.AddMessage("Archivo para AA: " + configuration.EntidadDespacho + " y Compañia: " + new EntidadBLL(li).Select(configuration.IdCompany).RazonSocial + " Con errores");
						}
						else
						{
							control.Log.AddMessage("Archivo para AA: " + configuration.EntidadDespacho + " y Compañia: " + new EntidadBLL(li).Select(configuration.IdCompany).RazonSocial + " Sin errores");
						}
						// SendMail has to run after validation, because it picks the error or
						// success body from the current lstErrores.
						if (configuration.SendLog)
						{
							SendMail(configuration);
						}
						// Upload comes before delete: the copy goes to the server in
						// ApplicationSettings under a renamed, time-stamped name, and only then is
						// the original removed from the configured server.
						OcultarArchivo(text, configuration);
						EliminaArchivo(configuration);
					}
				}
				else
				{
					// Each dictionary key is a remote file name and each value is its text, or
					// null when that download failed.
					Dictionary<string, string> dictionary = ConsultarInfoLayoutVariosArchivos(configuration);
					foreach (KeyValuePair<string, string> item2 in dictionary)
					{
						// A failed download leaves the file on the server, so it is tried again on
						// the next run.
						if (item2.Value == null)
						{
							continue;
						}
						lstErrores = new List<InfoLayoutSAAIM3FTPLog>();
						ValidarRegistrosInfoLayout(item2.Value, configuration.IdEntidadDespacho, configuration.IdCompany);
						SAAIM3ConfigFTP sAAIM3ConfigFTP = configuration;
						// FileName is set to the current remote name so that the mail body, the
						// uploaded copy's name and the delete below all refer to this file.
						sAAIM3ConfigFTP.FileName = item2.Key;
						if (lstErrores.Count > 0)
						{
							foreach (InfoLayoutSAAIM3FTPLog item3 in lstErrores)
							{
								infoLayoutSAAIM3FTPLogBLL.Insert(item3);
							}
							control.Log.AddMessage("Archivo para AA: " + sAAIM3ConfigFTP.EntidadDespacho + " y Compañia: " + new EntidadBLL(li).Select(configuration.IdCompany).RazonSocial + " Nombrado: " + item2.Key + " Con errores");
						}
						else
						{
							control.Log.AddMessage("Archivo para AA: " + sAAIM3ConfigFTP.EntidadDespacho + " y Compañia: " + new EntidadBLL(li).Select(configuration.IdCompany).RazonSocial + " Nombrado: " + item2.Key + " Sin errores");
						}
						if (sAAIM3ConfigFTP.SendLog)
						{
							SendMail(sAAIM3ConfigFTP);
						}
						OcultarArchivo(item2.Value, sAAIM3ConfigFTP);
						EliminaArchivo(sAAIM3ConfigFTP);
					}
				}
			}
			// Runs once per task, after all configurations, against the ApplicationSettings server
			// where OcultarArchivo places its copies.
			EliminaArchivosAntiguos(control);
		}

		/// <summary>
		/// Lists the configured server's root directory and downloads each name that contains
		/// ".txt" or ".TXT" anywhere, so "a.txt.bak" also matches while a mixed-case ".Txt" does
		/// not. Dictionary.Add throws ArgumentException on a repeated name.
		/// </summary>
		private Dictionary<string, string> ConsultarInfoLayoutVariosArchivos(SAAIM3ConfigFTP objSAAIM3ConfigFTP)
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			SAAIM3ConfigFTP sAAIM3ConfigFTP = objSAAIM3ConfigFTP;
			// Protocolo 0 maps to ProtocoloToUse.Unknow, 1 to FTP, 2 to SFTP, and any other value
			// to FTPS; the same mapping appears in every method that builds a client from a
			// configuration.
			FTPClass fTPClass = ((objSAAIM3ConfigFTP.Protocolo == 0) ? new FTPClass(objSAAIM3ConfigFTP.URLServerFTP, objSAAIM3ConfigFTP.UserFTP, objSAAIM3ConfigFTP.PasswordFTP, ProtocoloToUse.Unknow) : ((objSAAIM3ConfigFTP.Protocolo == 1) ? new FTPClass(objSAAIM3ConfigFTP.URLServerFTP, objSAAIM3ConfigFTP.UserFTP, objSAAIM3ConfigFTP.PasswordFTP, ProtocoloToUse.FTP) : ((objSAAIM3ConfigFTP.Protocolo == 2) ? new FTPClass(objSAAIM3ConfigFTP.URLServerFTP, objSAAIM3ConfigFTP.UserFTP, objSAAIM3ConfigFTP.PasswordFTP, ProtocoloToUse.SFTP) : new FTPClass(objSAAIM3ConfigFTP.URLServerFTP, objSAAIM3ConfigFTP.UserFTP, objSAAIM3ConfigFTP.PasswordFTP, ProtocoloToUse.FTPS))));
			FTPFile[] array = fTPClass.ListDirectoryFilesDetailed("");
			foreach (FTPFile fTPFile in array)
			{
				if (fTPFile.Name.Contains(".txt") || fTPFile.Name.Contains(".TXT"))
				{
					sAAIM3ConfigFTP.FileName = fTPFile.Name;
					// FileName is assigned just before the call so that the download inside
					// ConsultarInfoLayout uses the listed name.
					dictionary.Add(fTPFile.Name, ConsultarInfoLayout(objSAAIM3ConfigFTP));
				}
			}
			return dictionary;
		}

		/// <summary>
		/// Deletes .txt files older than the retention in ApplicationSettings.FTPRKTime_SAAIM3
		/// (whole days) from the ApplicationSettings server and logs how many went.
		/// </summary>
		private void EliminaArchivosAntiguos(TaskControl control)
		{
			int num = 0;
			// Same protocol mapping as for configurations, but read from the string setting
			// FTPProtocol_SAAIM3, compared with "0", "1" and "2"; anything else gives FTPS.
			FTPClass fTPClass = ((ApplicationSettings.FTPProtocol_SAAIM3 == "0") ? new FTPClass(ApplicationSettings.FTPURL_SAAIM3, ApplicationSettings.FTPUser_SAAIM3, ApplicationSettings.FTPPassword_SAAIM3, ProtocoloToUse.Unknow) : ((ApplicationSettings.FTPProtocol_SAAIM3 == "1") ? new FTPClass(ApplicationSettings.FTPURL_SAAIM3, ApplicationSettings.FTPUser_SAAIM3, ApplicationSettings.FTPPassword_SAAIM3, ProtocoloToUse.FTP) : ((ApplicationSettings.FTPProtocol_SAAIM3 == "2") ? new FTPClass(ApplicationSettings.FTPURL_SAAIM3, ApplicationSettings.FTPUser_SAAIM3, ApplicationSettings.FTPPassword_SAAIM3, ProtocoloToUse.SFTP) : new FTPClass(ApplicationSettings.FTPURL_SAAIM3, ApplicationSettings.FTPUser_SAAIM3, ApplicationSettings.FTPPassword_SAAIM3, ProtocoloToUse.FTPS))));
			FTPFile[] array = fTPClass.ListDirectoryFilesDetailed("");
			foreach (FTPFile fTPFile in array)
			{
				// Only a lowercase ".txt" in the name qualifies here, unlike the listing used for
				// imports.
				if (fTPFile.Name.Contains(".txt"))
				{
					// int.Parse throws FormatException if the setting is not a whole number, which
					// stops the whole task at this point.
					int num2 = int.Parse(ApplicationSettings.FTPRKTime_SAAIM3);
					DateTime dateTime = fTPFile.LastModified.AddDays(num2);
					// A file is deleted once its last-modified time plus the retention is at or
					// before now; with 30 days, a file modified 40 days ago gives a point 10 days
					// in the past, Compare returns a negative value, and it is removed.
					if (DateTime.Compare(dateTime, DateTime.Now) <= 0)
					{
						fTPClass.DeleteFile(fTPFile.Name);
						num++;
					}
				}
			}
			control.Log.AddMessage("Se han eliminado " + num + " archivos de mas de " + ApplicationSettings.FTPRKTime_SAAIM3 + " días");
		}

		/// <summary>
		/// Keeps a copy of the processed text on the ApplicationSettings server under a new name
		/// built from the configuration.
		/// </summary>
		private void OcultarArchivo(string archivo, SAAIM3ConfigFTP objSAAIM3ConfigFTP)
		{
			FTPClass fTPClass = ((ApplicationSettings.FTPProtocol_SAAIM3 == "0") ? new FTPClass(ApplicationSettings.FTPURL_SAAIM3, ApplicationSettings.FTPUser_SAAIM3, ApplicationSettings.FTPPassword_SAAIM3, ProtocoloToUse.Unknow) : ((ApplicationSettings.FTPProtocol_SAAIM3 == "1") ? new FTPClass(ApplicationSettings.FTPURL_SAAIM3, ApplicationSettings.FTPUser_SAAIM3, ApplicationSettings.FTPPassword_SAAIM3, ProtocoloToUse.FTP) : ((ApplicationSettings.FTPProtocol_SAAIM3 == "2") ? new FTPClass(ApplicationSettings.FTPURL_SAAIM3, ApplicationSettings.FTPUser_SAAIM3, ApplicationSettings.FTPPassword_SAAIM3, ProtocoloToUse.SFTP) : new FTPClass(ApplicationSettings.FTPURL_SAAIM3, ApplicationSettings.FTPUser_SAAIM3, ApplicationSettings.FTPPassword_SAAIM3, ProtocoloToUse.FTPS))));
			byte[] bytes = Encoding.UTF8.GetBytes(archivo);
			// Zero bytes (empty content) means no copy is uploaded.
			if (bytes != null && ((IEnumerable<byte>)bytes).Count() > 0)
			{
				// The name is FileName up to its first '.', then "_" + EntidadDespacho + "_" +
				// IdCompany + "_" and the year, month, day, hour, minute and second joined with no
				// padding, so month 1 day 12 and month 11 day 2 both give "112". FileName must
				// contain a '.', otherwise Substring receives -1 and throws.
				fTPClass.UploadFile(new MemoryStream(bytes), objSAAIM3ConfigFTP.FileName.Substring(0, objSAAIM3ConfigFTP.FileName.IndexOf('.')) + "_" + objSAAIM3ConfigFTP.EntidadDespacho + "_" + objSAAIM3ConfigFTP.IdCompany + "_" + DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + ".txt");
			}
		}

		/// <summary>
		/// Deletes the file named by FileName from the server given in the configuration, after its
		/// content has been read and copied.
		/// </summary>
		private void EliminaArchivo(SAAIM3ConfigFTP objSAAIM3ConfigFTP)
		{
			FTPClass fTPClass = ((objSAAIM3ConfigFTP.Protocolo == 0) ? new FTPClass(objSAAIM3ConfigFTP.URLServerFTP, objSAAIM3ConfigFTP.UserFTP, objSAAIM3ConfigFTP.PasswordFTP, ProtocoloToUse.Unknow) : ((objSAAIM3ConfigFTP.Protocolo == 1) ? new FTPClass(objSAAIM3ConfigFTP.URLServerFTP, objSAAIM3ConfigFTP.UserFTP, objSAAIM3ConfigFTP.PasswordFTP, ProtocoloToUse.FTP) : ((objSAAIM3ConfigFTP.Protocolo == 2) ? new FTPClass(objSAAIM3ConfigFTP.URLServerFTP, objSAAIM3ConfigFTP.UserFTP, objSAAIM3ConfigFTP.PasswordFTP, ProtocoloToUse.SFTP) : new FTPClass(objSAAIM3ConfigFTP.URLServerFTP, objSAAIM3ConfigFTP.UserFTP, objSAAIM3ConfigFTP.PasswordFTP, ProtocoloToUse.FTPS))));
			fTPClass.DeleteFile(objSAAIM3ConfigFTP.FileName);
		}

		/// <summary>
		/// Splits the text into lines on "\r\n" only, dropping empty lines, and cuts each line on
		/// "|". A file that uses bare "\n" endings arrives here as a single line.
		/// </summary>
		private void ValidarRegistrosInfoLayout(string archivo, int IdEntidadAgenteAduanal, int IdCompania)
		{
			// Null or empty text returns without adding any error, so the caller reports the file
			// as having no errors.
			if (string.IsNullOrEmpty(archivo))
			{
				return;
			}
			string[] array = archivo.Split(new string[1] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			List<string> list = new List<string>();
			string[] array2 = array;
			foreach (string text in array2)
			{
				string[] array3 = text.Split(new string[1] { "|" }, StringSplitOptions.None);
				// A line with fewer than 55 fields is skipped without any log entry; for example
				// "A|B" splits into two fields and is ignored silently.
				if (array3.Length >= 55)
				{
					ProcesaRegistros(array3, IdEntidadAgenteAduanal, IdCompania);
				}
			}
		}

		/// <summary>
		/// Checks one line field by field, builds the 60 parameters for the stored procedure and
		/// collects every failure instead of stopping at the first one. flag ends false if any rule
		/// failed, and only then is the insert skipped.
		/// </summary>
		private void ProcesaRegistros(string[] arrCampos, int IdEntidadAgenteAduanal, int IdCompania)
		{
			// Slots 0 and 1 hold the caller's ids, slots 2 to 57 the line's fields 0 to 55, and
			// slots 58 and 59 the creation and modification times.
			SqlParameter[] array = new SqlParameter[60];
			string format = "yyyy-MM-dd";
			bool flag = true;
			array[0] = new SqlParameter("@IdEntidadAgenteAduanal", IdEntidadAgenteAduanal);
			array[1] = new SqlParameter("@IdCompania", IdCompania);
			// Both timestamps take the moment this line is processed; the line's own fields are
			// not used for them.
			array[58] = new SqlParameter("@FechaCreacion", DateTime.Now);
			array[59] = new SqlParameter("@FechaModificacion", DateTime.Now);
			// Later error entries read array[3] (pedimento), array[4] (patente) and array[8]
			// (aduana), so those three checks must stay ahead of the rest; when they fail, "---"
			// is stored so the ToString calls in later messages have a value.
			if (!CadenaNulaVacia(arrCampos[0]) && arrCampos[0].Length <= 1)
			{
				array[2] = new SqlParameter("@TipoOperacion", arrCampos[0]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog("---", "---", "---", IdCompania, IdEntidadAgenteAduanal, "No contiene Tipo de Operación o sobrepasa 1 dígito"));
				flag = false;
				array[3] = new SqlParameter("@TipoOperacion", "---");
			}
			// Numero de pedimento is required, at most 7 characters after any whitespace-only
			// value is rejected.
			if (!CadenaNulaVacia(arrCampos[1]) && arrCampos[1].Length <= 7)
			{
				array[3] = new SqlParameter("@NumeroPedimento", arrCampos[1]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog("---", "---", "---", IdCompania, IdEntidadAgenteAduanal, "No contiene Numero de Pedimento o sobrepasa los 7 digitos"));
				flag = false;
				array[3] = new SqlParameter("@NumeroPedimento", "---");
			}
			// Patente is required with at most 4 characters; its error message can already quote
			// the pedimento from array[3].
			if (!CadenaNulaVacia(arrCampos[2]) && arrCampos[2].Length <= 4)
			{
				array[4] = new SqlParameter("@Patente", arrCampos[2]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), "---", "---", IdCompania, IdEntidadAgenteAduanal, "No contiene Patente o sobrepasa los 4 digitos"));
				flag = false;
				array[4] = new SqlParameter("@Patente", "---");
			}
			// Clave de pedimento is required with at most 2 characters.
			if (!CadenaNulaVacia(arrCampos[3]) && arrCampos[3].Length <= 2)
			{
				array[5] = new SqlParameter("@ClavePedimento", arrCampos[3]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), "---", array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Clave de Pedimento o sobrepaso su tamaño maximo (2 digitos)"));
				flag = false;
			}
			// Pedimento original is optional: blank stores null, otherwise at most 7 characters.
			if (CadenaNulaVacia(arrCampos[4]))
			{
				array[6] = new SqlParameter("@PedimentoOriginal", null);
			}
			else if (arrCampos[4].Length <= 7)
			{
				array[6] = new SqlParameter("@PedimentoOriginal", arrCampos[4]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), "---", array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Pedimento Original sobrepasa los 7 digitos"));
				flag = false;
			}
			// Observaciones is optional and has no length limit here; blank or whitespace becomes
			// null.
			array[7] = ((!CadenaNulaVacia(arrCampos[5])) ? new SqlParameter("@Observaciones", arrCampos[5]) : new SqlParameter("@Observaciones", null));
			// Aduana is required with at most 3 characters; from the next check on, every error
			// entry carries pedimento, aduana and patente.
			if (!CadenaNulaVacia(arrCampos[6]) && arrCampos[6].Length <= 3)
			{
				array[8] = new SqlParameter("@Aduana", arrCampos[6]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), "---", array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Aduana o sobrepasa los 3 digitos"));
				flag = false;
				array[8] = new SqlParameter("@Aduana", "---");
			}
			DateTime result;
			// Fecha de pago must be exactly 10 characters after trimming and parse as yyyy-MM-dd
			// with the invariant culture, so a month or day written without a leading zero is too
			// short and is rejected.
			if (CadenaNulaVacia(arrCampos[7]) || arrCampos[7].Trim().Length != 10 || !DateTime.TryParseExact(arrCampos[7].Trim(), format, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Fecha de Pago con formato incorrecto"));
				flag = false;
			}
			else
			{
				array[9] = new SqlParameter("@FechaPago", result);
			}
			// Valor aduana must be a decimal with at most 12 characters before the point and no
			// non-zero fraction: "1500.00" passes because TamañoDecimal reports 0, while "1500.50"
			// reports 2 and fails.
			if (CadenaNulaVacia(arrCampos[8]) || !EsDecimal(arrCampos[8]) || TamañoEntero(arrCampos[8].Trim()) > 12 || TamañoDecimal(arrCampos[8].Trim()) != 0)
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Valor Aduana con formato incorrecto"));
				flag = false;
			}
			else
			{
				array[10] = new SqlParameter("@ValorAduana", decimal.Parse(arrCampos[8].Trim()));
			}
			if (CadenaNulaVacia(arrCampos[9]) || !EsDecimal(arrCampos[9]) || TamañoEntero(arrCampos[9].Trim()) > 12 || TamañoDecimal(arrCampos[9].Trim()) != 0)
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Valor Comercial con formato incorrecto"));
				flag = false;
			}
			else
			{
				array[11] = new SqlParameter("@ValorComercial", decimal.Parse(arrCampos[9].Trim()));
			}
			// IVA and its payment form are checked as a pair: with no amount both may be null, but
			// a payment form given on its own must still be at most 3 characters.
			if (CadenaNulaVacia(arrCampos[10]))
			{
				array[12] = new SqlParameter("@IVA", null);
				if (CadenaNulaVacia(arrCampos[11]))
				{
					array[13] = new SqlParameter("@FormaPagoIVA", null);
				}
				else if (arrCampos[11].Trim().Length <= 3)
				{
					array[13] = new SqlParameter("@FormaPagoIVA", arrCampos[11].Trim());
				}
				else
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Formato Pago IVA supera los 3 digitos"));
					flag = false;
				}
			}
			else
			{
				// A declared IVA follows the same whole-number rule as Valor aduana (at most 12
				// integer characters, no fraction).
				if (!EsDecimal(arrCampos[10]) || TamañoEntero(arrCampos[10].Trim()) > 12 || TamañoDecimal(arrCampos[10].Trim()) != 0)
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "IVA con formato incorrecto"));
					flag = false;
				}
				else
				{
					array[12] = new SqlParameter("@IVA", decimal.Parse(arrCampos[10].Trim()));
				}
				// Once an amount is declared, its payment form becomes required; the same pairing
				// is repeated below for DTA, IGI, IEPS, Prevalid and IVAPRV.
				if (CadenaNulaVacia(arrCampos[11]))
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Forma Pago IVA, obligatorio porque se declara IVA"));
					flag = false;
				}
				else if (arrCampos[11].Trim().Length <= 3)
				{
					array[13] = new SqlParameter("@FormaPagoIVA", arrCampos[11].Trim());
				}
				else
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Formato Pago IVA supera los 3 digitos"));
					flag = false;
				}
			}
			if (CadenaNulaVacia(arrCampos[12]))
			{
				array[14] = new SqlParameter("@DTA", null);
				if (CadenaNulaVacia(arrCampos[13]))
				{
					array[15] = new SqlParameter("@FormaPagoDTA", null);
				}
				else if (arrCampos[13].Trim().Length <= 3)
				{
					array[15] = new SqlParameter("@FormaPagoDTA", arrCampos[13].Trim());
				}
				else
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Formato Pago DTA supera los 3 digitos"));
					flag = false;
				}
			}
			else
			{
				if (!EsDecimal(arrCampos[12]) || TamañoEntero(arrCampos[12].Trim()) > 12 || TamañoDecimal(arrCampos[12].Trim()) != 0)
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "DTA con formato incorrecto"));
					flag = false;
				}
				else
				{
					array[14] = new SqlParameter("@DTA", decimal.Parse(arrCampos[12].Trim()));
				}
				if (CadenaNulaVacia(arrCampos[13]))
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Forma Pago DTA, obligatorio porque se declara DTA"));
					flag = false;
				}
				else if (arrCampos[13].Trim().Length <= 3)
				{
					array[15] = new SqlParameter("@FormaPagoDTA", arrCampos[13].Trim());
				}
				else
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Formato Pago DTA supera los 3 digitos"));
					flag = false;
				}
			}
			// For IGI, IEPS, Prevalid and IVAPRV the payment form is stored without trimming; for
			// IEPS the length check trims but the stored value does not, while IVA and DTA trim
			// both.
			if (CadenaNulaVacia(arrCampos[14]))
			{
				array[16] = new SqlParameter("@IGI", null);
				if (CadenaNulaVacia(arrCampos[15]))
				{
					array[17] = new SqlParameter("@FormaPagoIGI", null);
				}
				else if (arrCampos[15].Length <= 3)
				{
					array[17] = new SqlParameter("@FormaPagoIGI", arrCampos[15]);
				}
				else
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Formato Pago IGI supera los 3 digitos"));
					flag = false;
				}
			}
			else
			{
				if (!EsDecimal(arrCampos[14]) || TamañoEntero(arrCampos[14].Trim()) > 12 || TamañoDecimal(arrCampos[14].Trim()) != 0)
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "IGI con formato incorrecto"));
					flag = false;
				}
				else
				{
					array[16] = new SqlParameter("@IGI", decimal.Parse(arrCampos[14].Trim()));
				}
				if (CadenaNulaVacia(arrCampos[15]))
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Forma Pago IGI, obligatorio porque se declara IGI"));
					flag = false;
				}
				else if (arrCampos[15].Length <= 3)
				{
					array[17] = new SqlParameter("@FormaPagoIGI", arrCampos[15]);
				}
				else
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Formato Pago IGI supera los 3 digitos"));
					flag = false;
				}
			}
			if (CadenaNulaVacia(arrCampos[16]))
			{
				array[18] = new SqlParameter("@IEPS", null);
				if (CadenaNulaVacia(arrCampos[17]))
				{
					array[19] = new SqlParameter("@FormaPagoIEPS", null);
				}
				else if (arrCampos[17].Length <= 3)
				{
					array[19] = new SqlParameter("@FormaPagoIEPS", arrCampos[17]);
				}
				else
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Formato Pago IEPS supera los 3 digitos"));
					flag = false;
				}
			}
			else
			{
				if (!EsDecimal(arrCampos[16]) || TamañoEntero(arrCampos[16].Trim()) > 12 || TamañoDecimal(arrCampos[16].Trim()) != 0)
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "IEPS con formato incorrecto"));
					flag = false;
				}
				else
				{
					array[18] = new SqlParameter("@IEPS", decimal.Parse(arrCampos[16].Trim()));
				}
				if (CadenaNulaVacia(arrCampos[17]))
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Forma Pago IEPS, obligatorio porque se declara IEPS"));
					flag = false;
				}
				else if (arrCampos[17].Trim().Length <= 3)
				{
					array[19] = new SqlParameter("@FormaPagoIEPS", arrCampos[17]);
				}
				else
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Formato Pago IEPS supera los 3 digitos"));
					flag = false;
				}
			}
			// COVE is optional and stored trimmed, with no length rule here.
			array[20] = ((!CadenaNulaVacia(arrCampos[18])) ? new SqlParameter("@COVE", arrCampos[18].Trim()) : new SqlParameter("@COVE", null));
			if (!CadenaNulaVacia(arrCampos[19]))
			{
				array[21] = new SqlParameter("@NumeroFactura", arrCampos[19]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Numero(s) de Factura(s)"));
				flag = false;
			}
			// Fecha de factura is only checked for presence and is passed on as raw text, unlike
			// Fecha de pago.
			if (!CadenaNulaVacia(arrCampos[20]))
			{
				array[22] = new SqlParameter("@FechaFactura", arrCampos[20]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Fecha(s) de Factura(s)"));
				flag = false;
			}
			if (!CadenaNulaVacia(arrCampos[21]))
			{
				array[23] = new SqlParameter("@DescripcionMercancia", arrCampos[21]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Descripción Mercancía"));
				flag = false;
			}
			// A non-blank plant code must be found in the catalog by ExistsCodigoPlantaBRINOVO,
			// which also receives the plant description, or be the literal "0000"; a blank code is
			// passed on as it was read.
			if (!CadenaNulaVacia(arrCampos[22]))
			{
				CatalogoPlantaLALABLL catalogoPlantaLALABLL = new CatalogoPlantaLALABLL(li);
				CatalogoPlantaBRINOVO obj = new CatalogoPlantaBRINOVO
				{
					CodigoPlantaBRINOVO = arrCampos[22],
					Descripcion = arrCampos[23]
				};
				if (catalogoPlantaLALABLL.ExistsCodigoPlantaBRINOVO(obj) || arrCampos[22] == "0000")
				{
					array[24] = new SqlParameter("@CodigoPlanta", arrCampos[22]);
				}
				else
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Codigo Planta no existe en el catalogo"));
					flag = false;
				}
			}
			else
			{
				// Reached when the code is null, empty or whitespace; that raw value is stored
				// rather than null.
				array[24] = new SqlParameter("@CodigoPlanta", arrCampos[22]);
			}
			// A non-blank plant description must exist in the catalog on its own, separately from
			// the code check above.
			if (!CadenaNulaVacia(arrCampos[23]))
			{
				CatalogoPlantaLALABLL catalogoPlantaLALABLL2 = new CatalogoPlantaLALABLL(li);
				CatalogoPlantaBRINOVO obj2 = new CatalogoPlantaBRINOVO
				{
					Descripcion = arrCampos[23]
				};
				if (catalogoPlantaLALABLL2.ExistsDescripcionPlantaBRINOVO(obj2))
				{
					array[25] = new SqlParameter("@DescripcionPlanta", arrCampos[23]);
				}
				else
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Descripción Planta no existe en el catalogo"));
					flag = false;
				}
			}
			else
			{
				array[25] = new SqlParameter("@DescripcionPlanta", arrCampos[23]);
			}
			// Tipo de mercancía is required and must be a comma-separated list of allowed codes;
			// see VerificaTipoMercancia.
			if (VerificaTipoMercancia(arrCampos[24]))
			{
				array[26] = new SqlParameter("@TipoMercancia", arrCampos[24]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Tipo de Mercancía contiene un valor invalido"));
				flag = false;
			}
			if (!CadenaNulaVacia(arrCampos[25]))
			{
				array[27] = new SqlParameter("@Fraccion", arrCampos[25]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Fraccion(es)"));
				flag = false;
			}
			if (!CadenaNulaVacia(arrCampos[26]))
			{
				array[28] = new SqlParameter("@Proveedor", arrCampos[26]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Proveedor(es)"));
				flag = false;
			}
			if (!CadenaNulaVacia(arrCampos[27]))
			{
				array[29] = new SqlParameter("@DomicilioProveedor", arrCampos[27]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Domicilio(s) Proveedor(es)"));
				flag = false;
			}
			if (!CadenaNulaVacia(arrCampos[28]))
			{
				array[30] = new SqlParameter("@IDFiscalProveedor", arrCampos[28]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Identificador(es) Fiscal del(de los) Proveedor(es) (RFC/ TaxID)"));
				flag = false;
			}
			if (!CadenaNulaVacia(arrCampos[29]))
			{
				array[31] = new SqlParameter("@PaisVendedor", arrCampos[29]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene País(es) Vendedor(es)"));
				flag = false;
			}
			if (!CadenaNulaVacia(arrCampos[30]))
			{
				array[32] = new SqlParameter("@PaisOrigen", arrCampos[30]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene País(es) de Origen"));
				flag = false;
			}
			// Tipo de cambio is required, with at most 9 characters before the point and at most 5
			// significant decimals; "17.12345" passes, while "17.123456" reports 6 and fails.
			if (CadenaNulaVacia(arrCampos[31]) || !EsDecimal(arrCampos[31]) || TamañoEntero(arrCampos[31].Trim()) > 9 || TamañoDecimal(arrCampos[31].Trim()) > 5)
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Tipo de Cambio con formato incorrecto"));
				flag = false;
			}
			else
			{
				array[33] = new SqlParameter("@TipoCambio", decimal.Parse(arrCampos[31].Trim()));
			}
			// Referencia del agente aduanal is required and limited to 50 characters; Tipo de
			// flete below is required and limited to 2.
			if (!CadenaNulaVacia(arrCampos[32]) && arrCampos[32].Length <= 50)
			{
				array[34] = new SqlParameter("@ReferenciaAgenteAduanal", arrCampos[32]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Referencia Agente Aduanal o supera los 50 digitos"));
				flag = false;
			}
			if (!CadenaNulaVacia(arrCampos[33]) && arrCampos[33].Length <= 2)
			{
				array[35] = new SqlParameter("@TipoFlete", arrCampos[33]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Tipo de Flete o supera los 2 digitos"));
				flag = false;
			}
			// The two advances are optional; when present each needs at most 19 integer characters
			// and 5 decimals.
			if (CadenaNulaVacia(arrCampos[34]))
			{
				array[36] = new SqlParameter("@AnticipoMN", null);
			}
			else if (EsDecimal(arrCampos[34]) && TamañoEntero(arrCampos[34].Trim()) <= 19 && TamañoDecimal(arrCampos[34].Trim()) <= 5)
			{
				array[36] = new SqlParameter("@AnticipoMN", decimal.Parse(arrCampos[34].Trim()));
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Formato Anticipo MN es incorrecto"));
				flag = false;
			}
			if (CadenaNulaVacia(arrCampos[35]))
			{
				array[37] = new SqlParameter("@AnticipoUSD", null);
			}
			else if (EsDecimal(arrCampos[35]) && TamañoEntero(arrCampos[35].Trim()) <= 19 && TamañoDecimal(arrCampos[35].Trim()) <= 5)
			{
				array[37] = new SqlParameter("@AnticipoUSD", decimal.Parse(arrCampos[35].Trim()));
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Formato Anticipo USD es incorrecto"));
				flag = false;
			}
			// Importe USD is required, with at most 12 integer characters and 2 decimals: "100.25"
			// passes and "100.255" fails.
			if (!CadenaNulaVacia(arrCampos[36]) && EsDecimal(arrCampos[36]) && TamañoEntero(arrCampos[36].Trim()) <= 12 && TamañoDecimal(arrCampos[36].Trim()) <= 2)
			{
				array[38] = new SqlParameter("@ImporteUSD", decimal.Parse(arrCampos[36].Trim()));
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Formato Importe USD es incorrecto"));
				flag = false;
			}
			if (!CadenaNulaVacia(arrCampos[37]))
			{
				array[39] = new SqlParameter("@NumeroUnidades", arrCampos[37]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Numero Unidades"));
				flag = false;
			}
			if (!CadenaNulaVacia(arrCampos[38]))
			{
				array[40] = new SqlParameter("@UnidadMedida", arrCampos[38]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Unidad de Medida"));
				flag = false;
			}
			// Prevalid and its payment form follow the same amount-and-payment-form pairing as the
			// tax fields above.
			if (CadenaNulaVacia(arrCampos[39]))
			{
				array[41] = new SqlParameter("@Prevalid", null);
				if (CadenaNulaVacia(arrCampos[40]))
				{
					array[42] = new SqlParameter("@FormaPagoPrevalid", null);
				}
				else if (arrCampos[40].Length <= 3)
				{
					array[42] = new SqlParameter("@FormaPagoPrevalid", arrCampos[40]);
				}
				else
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Formato Pago Prevalid supera los 3 digitos"));
					flag = false;
				}
			}
			else
			{
				if (!EsDecimal(arrCampos[39]) || TamañoEntero(arrCampos[39].Trim()) > 12 || TamañoDecimal(arrCampos[39].Trim()) != 0)
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Prevalid con formato incorrecto"));
					flag = false;
				}
				else
				{
					array[41] = new SqlParameter("@Prevalid", decimal.Parse(arrCampos[39].Trim()));
				}
				if (CadenaNulaVacia(arrCampos[40]))
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Forma Pago Prevalid, obligatorio porque se declara Prevalid"));
					flag = false;
				}
				else if (arrCampos[40].Length <= 3)
				{
					array[42] = new SqlParameter("@FormaPagoPrevalid", arrCampos[40]);
				}
				else
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Formato Pago Prevalid supera los 3 digitos"));
					flag = false;
				}
			}
			if (CadenaNulaVacia(arrCampos[41]))
			{
				array[43] = new SqlParameter("@IVAPRV", null);
				if (CadenaNulaVacia(arrCampos[42]))
				{
					array[44] = new SqlParameter("@FormaPagoIVAPRV", null);
				}
				else if (arrCampos[42].Length <= 3)
				{
					array[44] = new SqlParameter("@FormaPagoIVAPRV", arrCampos[42]);
				}
				else
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Formato Pago IVAPRV supera los 3 digitos"));
					flag = false;
				}
			}
			else
			{
				if (!EsDecimal(arrCampos[41]) || TamañoEntero(arrCampos[41].Trim()) > 12 || TamañoDecimal(arrCampos[41].Trim()) != 0)
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "IVAPRV con formato incorrecto"));
					flag = false;
				}
				else
				{
					array[43] = new SqlParameter("@IVAPRV", decimal.Parse(arrCampos[41].Trim()));
				}
				if (CadenaNulaVacia(arrCampos[42]))
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "No contiene Forma Pago IVAPRV, obligatorio porque se declara IVAPRV"));
					flag = false;
				}
				else if (arrCampos[42].Length <= 3)
				{
					array[44] = new SqlParameter("@FormaPagoIVAPRV", arrCampos[42]);
				}
				else
				{
					lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Formato Pago IVAPRV supera los 3 digitos"));
					flag = false;
				}
			}
			// Tratado and Cupo are optional free text; blank becomes null.
			array[45] = ((!CadenaNulaVacia(arrCampos[43])) ? new SqlParameter("@Tratado", arrCampos[43]) : new SqlParameter("@Tratado", null));
			array[46] = ((!CadenaNulaVacia(arrCampos[44])) ? new SqlParameter("@Cupo", arrCampos[44]) : new SqlParameter("@Cupo", null));
			// Honorarios and the cost fields that follow (fletes, gastos, IVA honorarios,
			// erogaciones, acarreos, total) are optional, each with at most 19 integer characters
			// and 4 decimals.
			if (CadenaNulaVacia(arrCampos[45]))
			{
				array[47] = new SqlParameter("@HonorariosAgenteAduanal", null);
			}
			else if (EsDecimal(arrCampos[45]) && TamañoEntero(arrCampos[45].Trim()) <= 19 && TamañoDecimal(arrCampos[45].Trim()) <= 4)
			{
				array[47] = new SqlParameter("@HonorariosAgenteAduanal", decimal.Parse(arrCampos[45].Trim()));
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Honorarios Agente Aduanal con formato incorrecto"));
				flag = false;
			}
			if (CadenaNulaVacia(arrCampos[46]))
			{
				array[48] = new SqlParameter("@FacturaFletesNac", null);
			}
			else if (arrCampos[46].Length <= 40)
			{
				array[48] = new SqlParameter("@FacturaFletesNac", arrCampos[46]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Campo Factura Fletes Nacionales supera los 40 digitos"));
				flag = false;
			}
			if (CadenaNulaVacia(arrCampos[47]))
			{
				array[49] = new SqlParameter("@MontoFletesNac", null);
			}
			else if (EsDecimal(arrCampos[47]) && TamañoEntero(arrCampos[47].Trim()) <= 19 && TamañoDecimal(arrCampos[47].Trim()) <= 4)
			{
				array[49] = new SqlParameter("@MontoFletesNac", decimal.Parse(arrCampos[47].Trim()));
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Montos fletes nacionales con formato incorrecto"));
				flag = false;
			}
			if (CadenaNulaVacia(arrCampos[48]))
			{
				array[50] = new SqlParameter("@GastosComprobados", null);
			}
			else if (EsDecimal(arrCampos[48]) && TamañoEntero(arrCampos[48].Trim()) <= 19 && TamañoDecimal(arrCampos[48].Trim()) <= 4)
			{
				array[50] = new SqlParameter("@GastosComprobados", decimal.Parse(arrCampos[48].Trim()));
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Gastos Comprobados con formato incorrecto"));
				flag = false;
			}
			if (CadenaNulaVacia(arrCampos[49]))
			{
				array[51] = new SqlParameter("@IVAHonorarios", null);
			}
			else if (EsDecimal(arrCampos[49]) && TamañoEntero(arrCampos[49].Trim()) <= 19 && TamañoDecimal(arrCampos[49].Trim()) <= 4)
			{
				array[51] = new SqlParameter("@IVAHonorarios", decimal.Parse(arrCampos[49].Trim()));
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "IVA en Honorarios con formato incorrecto"));
				flag = false;
			}
			if (CadenaNulaVacia(arrCampos[50]))
			{
				array[52] = new SqlParameter("@ErogacionesExtranjero", null);
			}
			else if (EsDecimal(arrCampos[50]) && TamañoEntero(arrCampos[50].Trim()) <= 19 && TamañoDecimal(arrCampos[50].Trim()) <= 4)
			{
				array[52] = new SqlParameter("@ErogacionesExtranjero", decimal.Parse(arrCampos[50].Trim()));
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Erogaciones en el Extranjero con formato incorrecto"));
				flag = false;
			}
			if (CadenaNulaVacia(arrCampos[51]))
			{
				array[53] = new SqlParameter("@AcarreosManiobras", null);
			}
			else if (EsDecimal(arrCampos[51]) && TamañoEntero(arrCampos[51].Trim()) <= 19 && TamañoDecimal(arrCampos[51].Trim()) <= 4)
			{
				array[53] = new SqlParameter("@AcarreosManiobras", decimal.Parse(arrCampos[51].Trim()));
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Acarreos y Maniobras con formato incorrecto"));
				flag = false;
			}
			if (CadenaNulaVacia(arrCampos[52]))
			{
				array[54] = new SqlParameter("@Total", null);
			}
			else if (EsDecimal(arrCampos[52]) && TamañoEntero(arrCampos[52].Trim()) <= 19 && TamañoDecimal(arrCampos[52].Trim()) <= 4)
			{
				array[54] = new SqlParameter("@Total", decimal.Parse(arrCampos[52].Trim()));
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Total con formato incorrecto"));
				flag = false;
			}
			// Cuenta de gastos is optional and, like Factura fletes nacionales, limited to 40
			// characters.
			if (CadenaNulaVacia(arrCampos[53]))
			{
				array[55] = new SqlParameter("@CuentaGastos", null);
			}
			else if (arrCampos[53].Length <= 40)
			{
				array[55] = new SqlParameter("@CuentaGastos", arrCampos[53]);
			}
			else
			{
				lstErrores.Add(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "Cuenta de gastos supera los 40 digitos"));
				flag = false;
			}
			// The last two fields are optional free text.
			array[56] = ((!CadenaNulaVacia(arrCampos[54])) ? new SqlParameter("@ProveedorCentralizado", arrCampos[54]) : new SqlParameter("@ProveedorCentralizado", null));
			array[57] = ((!CadenaNulaVacia(arrCampos[55])) ? new SqlParameter("@Comentarios", arrCampos[55]) : new SqlParameter("@Comentarios", null));
			// Only a line with no failures is inserted; a failing line leaves only its error
			// entries in lstErrores.
			if (flag)
			{
				SqlHelper.ExecuteNonQuery(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "InsertarInfoLayoutSAAIM3FTP", array);
				// The success entry is written straight to the log table, so it never enters
				// lstErrores and never affects the choice of mail body.
				new InfoLayoutSAAIM3FTPLogBLL(li).Insert(new InfoLayoutSAAIM3FTPLog(array[3].Value.ToString(), array[8].Value.ToString(), array[4].Value.ToString(), IdCompania, IdEntidadAgenteAduanal, "El pedimento se proceso correctamente"));
			}
		}

		/// <summary>
		/// Downloads the configured FileName and returns its whole text: an empty string when no
		/// stream comes back, null when any exception is thrown, which the callers use to skip the
		/// file.
		/// </summary>
		private string ConsultarInfoLayout(SAAIM3ConfigFTP objSAAIM3ConfigFTP)
		{
			_ = new ResultMessages();
			ResultModel resultModel = new ResultModel
			{
				Success = false
			};
			try
			{
				StringBuilder stringBuilder = new StringBuilder();
				// The stream is disposed by the using block below, after StreamReader reads it to
				// the end.
				Stream stream = DescargarArchivoFTP(objSAAIM3ConfigFTP);
				if (stream != null)
				{
					string text = string.Empty;
					using (stream)
					{
						using (StreamReader streamReader = new StreamReader(stream))
						{
							stringBuilder.Append(streamReader.ReadToEnd());
						}
					}
				}
				if ((bool)resultModel.Success)
				{
					resultModel.AddResult(ApplicationSettings.FTPEDICOMEXFilename_Upload);
					resultModel.AddResult(stringBuilder.ToString());
				}
				// Returns whether or not the result model was filled, so resultModel has no effect
				// on what callers receive.
				return stringBuilder.ToString();
			}
			catch (WebException ex)
			{
				resultModel.AddError(ex.Message);
			}
			catch (Exception ex2)
			{
				resultModel.AddError(ex2.Message);
			}
			// Reached only after one of the catch blocks; the error text stays in the local result
			// model and is not logged anywhere.
			return null;
		}

		/// <summary>
		/// Builds a client from the configuration's protocol and credentials and returns the
		/// download stream for FileName; the caller owns and must dispose the stream.
		/// </summary>
		public Stream DescargarArchivoFTP(SAAIM3ConfigFTP objSAAIM3ConfigFTP)
		{
			FTPClass fTPClass = ((objSAAIM3ConfigFTP.Protocolo == 0) ? new FTPClass(objSAAIM3ConfigFTP.URLServerFTP, objSAAIM3ConfigFTP.UserFTP, objSAAIM3ConfigFTP.PasswordFTP, ProtocoloToUse.Unknow) : ((objSAAIM3ConfigFTP.Protocolo == 1) ? new FTPClass(objSAAIM3ConfigFTP.URLServerFTP, objSAAIM3ConfigFTP.UserFTP, objSAAIM3ConfigFTP.PasswordFTP, ProtocoloToUse.FTP) : ((objSAAIM3ConfigFTP.Protocolo == 2) ? new FTPClass(objSAAIM3ConfigFTP.URLServerFTP, objSAAIM3ConfigFTP.UserFTP, objSAAIM3ConfigFTP.PasswordFTP, ProtocoloToUse.SFTP) : new FTPClass(objSAAIM3ConfigFTP.URLServerFTP, objSAAIM3ConfigFTP.UserFTP, objSAAIM3ConfigFTP.PasswordFTP, ProtocoloToUse.FTPS))));
			return fTPClass.DownloadFile(objSAAIM3ConfigFTP.FileName);
		}

		/// <summary>
		/// Counts the characters after the first '.', but reports 0 when those characters parse to
		/// zero, so "12.000" counts as 0 and "12.50" as 2; text without a point gives 0.
		/// </summary>
		private int TamañoDecimal(string numero)
		{
			if (numero.Contains('.'))
			{
				string[] array = numero.Split(new char[1] { '.' });
				if (int.Parse(array[1]) == 0)
				{
					return 0;
				}
				return array[1].Length;
			}
			return 0;
		}

		/// <summary>
		/// Counts the characters before the first '.', or the whole text when there is no point; a
		/// leading sign counts too, so "-123.4" gives 4.
		/// </summary>
		private int TamañoEntero(string numero)
		{
			if (numero.Contains('.'))
			{
				return numero.Split(new char[1] { '.' })[0].Length;
			}
			return numero.Length;
		}

		/// <summary>
		/// Accepts only a list in which every comma-separated item, once trimmed, is AFI, MP, PT,
		/// MT or RF: "MP, PT" is accepted, while "MP," fails because its second item is empty.
		/// </summary>
		private bool VerificaTipoMercancia(string TipoMercancia)
		{
			if (CadenaNulaVacia(TipoMercancia))
			{
				return false;
			}
			string[] array = TipoMercancia.Split(new char[1] { ',' });
			string text;
			string text2;
			string[] array2 = array;
			foreach (string text3 in array2)
			{
				text2 = (text = text3.Trim());
				if (text2 != "AFI" && text2 != "MP" && text2 != "PT" && text2 != "MT" && text2 != "RF")
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// True for null, empty or whitespace-only text; IsNullOrWhiteSpace alone would already
		/// cover all three cases.
		/// </summary>
		private bool CadenaNulaVacia(string cadena)
		{
			if (string.IsNullOrEmpty(cadena) || string.IsNullOrWhiteSpace(cadena))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Uses decimal.TryParse with the current culture on the trimmed text; the number is thrown
		/// away, and callers parse again with decimal.Parse once every check passes.
		/// </summary>
		private bool EsDecimal(string cadena)
		{
			if (decimal.TryParse(cadena.Trim(), out var _))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Mails the outcome of the current file to the configured recipients, so it must run after
		/// validation and before lstErrores is reset for the next file.
		/// </summary>
		private void SendMail(SAAIM3ConfigFTP objSAAIM3ConfigFTP)
		{
			EmailTemplateBLL emailTemplateBLL = new EmailTemplateBLL(li);
			// Addresses are split on commas without trimming, so any spaces around them are passed
			// on unchanged.
			string[] arrEmails = objSAAIM3ConfigFTP.Recipients.Split(new char[1] { ',' });
			WSNotificationsEngine.EmailTemplate emailTemplate = new WSNotificationsEngine.EmailTemplate();
			emailTemplate.Subject = "Resultado SAAI M3 FTP";
			emailTemplate.IsHtml = true;
			emailTemplate.Priority = WSNotificationsEngine.PriorityEnum.Normal;
			emailTemplate.Importance = WSNotificationsEngine.ImportanceEnum.Low;
			EmailTemplateMLD emailTemplateMLD;
			// With errors, a pipe-delimited ListadoErrores.txt with a header row and one line per
			// error is attached and the error body is used; otherwise only the success body is
			// sent.
			if (lstErrores.Count > 0)
			{
				IList<WSNotificationsEngine.AttachmentTemplate> list = new List<WSNotificationsEngine.AttachmentTemplate>();
				string text = "Pedimento|Aduana|Patente|MensajeError|FechaError\r\n";
				foreach (InfoLayoutSAAIM3FTPLog lstError in lstErrores)
				{
					text = text + lstError.NumeroPedimento + "|" + lstError.Aduana + "|" + lstError.Patente + "|" + lstError.MensajeLog + "|" + lstError.Fecha + "\r\n";
				}
				byte[] bytes = Encoding.UTF8.GetBytes(text);
				MemoryStream memoryStream = new MemoryStream(bytes);
				byte[] binaryData = memoryStream.ToArray();
				WSNotificationsEngine.AttachmentTemplate attachmentTemplate = new WSNotificationsEngine.AttachmentTemplate
				{
					BinaryData = binaryData,
					FileName = "ListadoErrores.txt",
					ContentType = "text/plain"
				};
				list.Add(attachmentTemplate);
				emailTemplate.Attachments = list.ToArray();
				// The body template receives the subject and the current FileName, which for
				// directory imports is the name of the listed file.
				emailTemplateMLD = emailTemplateBLL.GetBodySAAIM3FTPMal(emailTemplate.Subject, objSAAIM3ConfigFTP.FileName);
			}
			else
			{
				emailTemplateMLD = emailTemplateBLL.GetBodySAAIM3FTPBien(emailTemplate.Subject, objSAAIM3ConfigFTP.FileName);
			}
			emailTemplate.To = parse_address_list(arrEmails);
			emailTemplate.Body = emailTemplateMLD.Text;
			NotificationsEngine.SendEmail(emailTemplate);
		}

		/// <summary>
		/// Copies each entry, blanks included, into the notification service's string list type,
		/// keeping their order.
		/// </summary>
		public WSNotificationsEngine.ArrayOfString parse_address_list(string[] arrEmails)
		{
			WSNotificationsEngine.ArrayOfString arrayOfString = new WSNotificationsEngine.ArrayOfString();
			string[] array = arrEmails;
			foreach (string item in array)
			{
				arrayOfString.Add(item);
			}
			return arrayOfString;
		}

		/// <summary>
		/// Runs the report stored procedure with the caller's parameters and returns its DataSet;
		/// any exception is thrown again to the caller.
		/// </summary>
		public DataSet GetInformationBRINOVOReport(SqlParameter[] parameters)
		{
			try
			{
				return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ObtenerInformacionReportePedimentosBRINOVO", parameters);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Creates a new data-access object for each call and returns its result unchanged; the
		/// delete method below works the same way.
		/// </summary>
		public IList<DataMassLoading_InfoLayoutSAAIM3FTP> SelectDataMassLoadingInfoLayoutSAAIM3FTPByIdProcessingFile(DataMassLoading_InfoLayoutSAAIM3FTP obj)
		{
			InfoLayoutSAAIM3FTPDAL infoLayoutSAAIM3FTPDAL = new InfoLayoutSAAIM3FTPDAL();
			return infoLayoutSAAIM3FTPDAL.SelectDataMassLoadingInfoLayoutSAAIM3FTPByIdProcessingFile(obj);
		}

		public void DeleteDataMassLoading_InfoLayoutSAAIM3FTP(int IdDataMassLoading_InfoLayoutSAAIM3FTP)
		{
			InfoLayoutSAAIM3FTPDAL infoLayoutSAAIM3FTPDAL = new InfoLayoutSAAIM3FTPDAL();
			infoLayoutSAAIM3FTPDAL.DeleteDataMassLoading_InfoLayoutSAAIM3FTP(IdDataMassLoading_InfoLayoutSAAIM3FTP);
		}
	}
}
