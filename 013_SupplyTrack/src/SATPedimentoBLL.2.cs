/*
 * Business rules for SAT pedimento records. The central path is CreatePedimentoBrimelorD: it
 * checks for a rectification, looks up the original pedimento, and then returns a rejection
 * status, throws a confirmation warning, or builds SATPedimentoParams for
 * ST_CreatePedimentoFromSAT. A second group builds and validates audit search filters, collecting
 * problems in a ResultMessages object instead of throwing. A third group checks the Annex 22
 * unit-of-measure keys of a pedimento against the catalog and turns the failures into readable
 * messages. The remaining methods each forward to a freshly created SATPedimentoDAL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Globalization;
using Brimelor.Shared.Tools;
using System.Xml.Serialization;
using Renci.SshNet;
using Renci.SshNet.Sftp;
using System.Collections;
using Brimelor.Shared.Logic;
using Brimelor.Shared;
using System.Linq;
using IBatisNet.DataMapper;
using TalmeRo.eHub.Adapter.MicrologixProcessing;

namespace SupplyTrack.BLL
{
	public partial class SATPedimentoBLL : GenericBLL<SupplyTrack.Objects.SATPedimento, SupplyTrack.DAL.SATPedimentoDAL, int, SupplyTrack.Objects.SATPedimentoFinder>
	{
        /// <summary>
        /// Both alias lookups return whatever the DAL maps the given code to; nothing is cached
        /// between calls.
        /// </summary>
        public string getAliasMetodoValorizacion(string MetodoValorizacion)
        {
            return new SATPedimentoDAL().getAliasMetodoValorizacion(MetodoValorizacion);
        }

        public string getAliasClaveVinculacion(string ClaveVinculacion)
        {
            return new SATPedimentoDAL().getAliasClaveVinculacion(ClaveVinculacion);
        }
        /// <summary>
        /// Collapses each run of spaces to one space and drops every '\n' and '\r'. Other
        /// whitespace, such as tabs, is kept. Line breaks do not reset the space count, so "a \n b"
        /// becomes "a b", and "a  b\n c" becomes "a b c". A null argument throws at ToCharArray.
        /// </summary>
        public string RemoveStringSpace(string cadena)
        {
            StringBuilder sb = new StringBuilder();
            char[] cadenaStrings = cadena.ToCharArray();
            int contSpace = 0;
            for (int i = 0; i < cadenaStrings.Length; i++)
            {
                char c = cadenaStrings[i];
                if (c == ' ')
                {
                    contSpace += 1;
                    if (contSpace < 2) sb.Append(c);
                }
                else if (c != '\n' && c != '\r')
                {
                    sb.Append(c);
                    contSpace = 0;
                }
            }

            return sb.ToString();
        }

        // Regla de Negocio # 2
        /// <summary>
        /// Crea el pedimentos de BrimelorD
        /// </summary>
        /// <param name="pedimentoSAT">Objeto pedimento de Misavo</param>
        /// <param name="IdEntidadOperacion">Entidad que opera aduanas</param>
        /// <param name="IdUbicacionPedimento">Ubicacion donde esta el pedimento</param>
        /// <param name="force">Indica si se debe actualizar el pedimento en caso de haber alguna rectificacion.</param>
        /// <returns></returns>
        public SATPedimentoProperties CreatePedimentoBrimelorD(SATPedimento pedimentoSAT, int IdEntidadOperacion, int IdUbicacionPedimento, bool force, int IdPrepedimento)
        {
            // Declare variables
            bool createPedimentoBrimelorD = false;
            // A single PedimentoBLL, built from the current login, serves the lookup, the
            // reconciliation check and the prepedimento check below.
            PedimentoBLL bPedimento = new PedimentoBLL(LoginInfo.CurrentLoginInfo);
            // 1. Buscando si el pedimentosAT tiene rectificacion pedimento
            SATPedimentoRectificacion objRectification = GetPedimentoRectificacion(pedimentoSAT.IdSATPedimento);

            // 2.- Si tiene alguna rectificacion
            if (objRectification != null)
            {
                // 2.1 Set filter
                PedimentoFinder objPedimentoFinder = new PedimentoFinder();
                // The finder targets the original pedimento named in the rectification, limited to
                // the operating entity. The lookup maps a null id to -1, so any non-positive id
                // takes the not-found branch.
                objPedimentoFinder.NumeroPedimento = objRectification.NumeroPedimentoOriginal;
                objPedimentoFinder.Aduana = objRectification.SeccionAduaneraDespachoOriginal;
                objPedimentoFinder.Patente = objRectification.PatenteAduanalOriginal;
                objPedimentoFinder.IdCompania = IdEntidadOperacion;
                // 2.2.- select if pedimento to be corrected exist in cross border (ML)
                int Id = bPedimento.SelectPedimentoCB(objPedimentoFinder) ?? -1;

                // 2.3 Si el pedimento existe en ML, SIEMPRE actualiza el pedimento que estan rectificando, es decir replace data.
                if (Id > 0)
                {
                    // Replace pedimento
                    if (bPedimento.IsPedimentoAffectedByInventoryReconciliation(Id))
                    {
                        // The original is tied to inventory reconciliation, so nothing is created
                        // and status "R" is returned. StatusPedimentoData lists the original and
                        // then the current patente, pedimento and aduana, each segment ending in
                        // "|", e.g. "Patente Original: P1|Pedimento Original: N1|Aduana Original:
                        // A1|Patente Actual: P2|...|Aduana Actual: A2|".
                        return new SATPedimentoProperties() { PedimentoStatus = "R", Results = "Pedimento: " + pedimentoSAT.NumeroPedimento,
                            StatusPedimentoData = "Patente Original: " + objRectification.PatenteAduanalOriginal
                            + "|Pedimento Original: " + objRectification.NumeroPedimentoOriginal
                            + "|Aduana Original: " + objRectification.SeccionAduaneraDespachoOriginal
                            + "|Patente Actual: " + pedimentoSAT.PatenteAduanal
                            + "|Pedimento Actual: " + pedimentoSAT.NumeroPedimento
                            + "|Aduana Actual: " + pedimentoSAT.AduanaDespacho + "|"
                        };
                    }

                    // The original exists and is not tied to reconciliation, so creation goes
                    // ahead with the current SAT values.
                    createPedimentoBrimelorD = true;
                }
                else
                {
                    // En caso de que el pedimento original no exista en ML cancela la transferencia del nuevo pedimento importado.
                    if (!force)
                    {
                        // The original is not in ML and the call is not forced, so this warning
                        // carries both the current and the original identity. Calling again with
                        // force set to true skips this throw and goes on to creation.
                        throw new WarningActualNeedsConfirmation()
                        {
                            IdSATPedimento = pedimentoSAT.IdSATPedimento,
                            PatenteActual = pedimentoSAT.PatenteAduanal,
                            PedimentoActual = pedimentoSAT.NumeroPedimento,
                            AduanaActual = pedimentoSAT.AduanaDespacho,
                            PatenteOriginal = objRectification.PatenteAduanalOriginal,
                            PedimentoOriginal = objRectification.NumeroPedimentoOriginal,
                            AduanaOriginal = objRectification.SeccionAduaneraDespachoOriginal
                        };
                    }

                    if (force)
                    {
                        createPedimentoBrimelorD = true;
                    }
                    else
                    {
                        throw new Exception("No se creo el Pedimento, el usuario cancelo la acción.");
                    }
                }

            }
            else
            {
                // A pedimento with no rectification is always created.
                createPedimentoBrimelorD = true;
            }

            if (createPedimentoBrimelorD)
            {
                // Create cross border pedimento
                SATPedimentoParams p_SATPedimentoParams = new SATPedimentoParams();
                // The new pedimento is keyed by the SAT record's current number, aduana and
                // patente, not by the rectification's original values. IdFile is fixed at -1 and
                // IdLayoutLoad at null.
                p_SATPedimentoParams.IdFile = -1;
                p_SATPedimentoParams.NumeroPedimento = pedimentoSAT.NumeroPedimento;
                p_SATPedimentoParams.Aduana = pedimentoSAT.AduanaDespacho;
                p_SATPedimentoParams.Patente = pedimentoSAT.PatenteAduanal;
                p_SATPedimentoParams.IdEntidadOperacion = IdEntidadOperacion;
                p_SATPedimentoParams.IdUbicacionPedimento = IdUbicacionPedimento;
                p_SATPedimentoParams.IdLayoutLoad = null;
                p_SATPedimentoParams.CommitChanges = true;
                // check whether pedimento in ML has to be updated from SAT
                bool PedimentoMLToBeUpdatedFromSAT = bPedimento.PedimentoMLToBeUpdatedFromSAT(IdPrepedimento);
                // ReplacePedimentoFromSAT and IdPrepedimento are set only when the prepedimento's
                // ML pedimento must be refreshed from SAT; otherwise they keep the defaults of a
                // new SATPedimentoParams.
                if (PedimentoMLToBeUpdatedFromSAT)
                {
                    p_SATPedimentoParams.ReplacePedimentoFromSAT = true;
                    p_SATPedimentoParams.IdPrepedimento = IdPrepedimento;
                }
                // The properties returned to the caller are exactly those produced by
                // ST_CreatePedimentoFromSAT.
                return ST_CreatePedimentoFromSAT(p_SATPedimentoParams);
            }
            else
                return null;
        }

        public SATStatusPedimento SelectSATStatusPedimento(int IdStatus)
        {
            return new SATPedimentoDAL().SelectSATStatusPedimento(IdStatus);
        }

        /// <summary>
        /// Each status method forwards IdStatus to a new SATPedimentoDAL, so nothing in this class
        /// enforces an order between reading a status, increasing its attempts and marking it
        /// transferred.
        /// </summary>
        public void IncreaseSATStatusPedimentoAttempts(int IdStatus)
        {
            new SATPedimentoDAL().IncreaseSATStatusPedimentoAttempts(IdStatus);
        }

        public void UpdateSATStatusPedimentoTransferred(int IdStatus)
        {
            new SATPedimentoDAL().UpdateSATStatusPedimentoTransferred(IdStatus);
        }

        /// <summary>
        /// Creates a filter using the given parameters.
        /// </summary>
        /// <param name="errors">Container object for error information.</param>
        /// <param name="Patente">Filter for SATPedimentoFinder.Patent.</param>
        /// <param name="NumeroPedimento">Filter for SATPedimentoFinder.NumeroPedimento.</param>
        /// <param name="Aduana">Filter for SATPedimentoFinder.Aduana.</param>
        /// <param name="DataSource">Filter for SATPedimentoFinder.DataSource.</param>
        /// <param name="FechaPagoInicial">Filter for SATPedimentoFinder.FechaPagoInicial.</param>
        /// <param name="FechaPagoFinal">Filter for SATPedimentoFinder.FechaPagoFinal.</param>
        /// <param name="ClaveDocumento">Filter for SATPedimentoFinder.ClaveDocumento.</param>
        /// <param name="TipoOperacion">Filter for SATPedimentoFinder.TipoOperacion.</param>
        /// <param name="ReferenceGLOSA">Filter for SATPedimentoFinder.ReferenceGLOSADataStage.</param>
        /// <returns></returns>
        public SATPedimentoFinder GenerateSATAuditFinder(ResultMessages errors, string Patente, string NumeroPedimento, string Aduana, string DataSource,
                                                        string FechaPagoInicial, string FechaPagoFinal, string ClaveDocumento, string TipoOperacion, string ReferenceGLOSA,
                                                        string rfcContribuyente, int idCompany)
        {
            // The finder is created before the try, but the outer catch returns null, so a caller
            // gets either a filled finder or null with the reason in errors.
            SATPedimentoFinder objFind = new SATPedimentoFinder();
            try
            {
                EntidadBLL objEntityBLL = new EntidadBLL(this.li);
                DateTime FechaPagoIni = new DateTime();
                DateTime FechaPagoEnd = new DateTime();
                // The RFC filter comes from the company of the current login, not from the
                // idCompany argument. It is set only when that company is found and has a
                // non-empty RFC.
                Entidad currencyCompany = objEntityBLL.Select(LoginInfo.CurrentLoginInfo.IdCompany);
                if (currencyCompany is Entidad && !string.IsNullOrEmpty(currencyCompany.RFC))
                {
                    objFind.RfcContribuyente = currencyCompany.RFC;
                }
                // A date that fails to parse under the current culture is recorded in errors, its
                // filter field stays unset, and building continues.
                if (!string.IsNullOrEmpty(FechaPagoInicial))
                {
                    try
                    {
                        FechaPagoIni = DateTime.Parse(FechaPagoInicial, CultureInfo.CurrentCulture);
                        objFind.FechaPagoInicial = FechaPagoIni;
                    }
                    catch (Exception ex)
                    { errors.AddError(ex.Message ?? ex.ToString()); }
                }

                if (!string.IsNullOrEmpty(FechaPagoFinal))
                {
                    try
                    {
                        FechaPagoEnd = DateTime.Parse(FechaPagoFinal, CultureInfo.CurrentCulture);
                        objFind.FechaPagoFinal = FechaPagoEnd;
                    }
                    catch (Exception ex)
                    { errors.AddError(ex.Message ?? ex.ToString()); }
                }

                // The range check uses the local values, which stay at DateTime's default when
                // parsing failed. With a bad start and a good end there is no range error. With a
                // good start and a bad end, start is later than the default, so errorDate is added
                // on top of the parse error.
                if (!string.IsNullOrEmpty(FechaPagoInicial) && !string.IsNullOrEmpty(FechaPagoFinal))
                {
                    if (!(FechaPagoIni <= FechaPagoEnd))
                    {
                        errors.AddError(Resources.SupplyTrack.errorDate);
                    }
                }

                if (!string.IsNullOrEmpty(ReferenceGLOSA))
                {
                    objFind.ReferenceGLOSADataStage = ReferenceGLOSA;
                }
                if (!string.IsNullOrEmpty(Patente))
                {
                    objFind.Patente = Patente;
                }

                if (!string.IsNullOrEmpty(NumeroPedimento))
                {
                    objFind.Numero = NumeroPedimento;
                }

                if (!string.IsNullOrEmpty(Aduana))
                {
                    objFind.Aduana = Aduana;
                }

                // Only the exact strings "1" or "2" set the operation type; any other value is
                // ignored without an error.
                if (!string.IsNullOrEmpty(TipoOperacion) && (TipoOperacion.Equals("1") || TipoOperacion.Equals("2")))
                {
                    objFind.ClaveTipoOperacion = TipoOperacion;
                }

                if (!string.IsNullOrEmpty(ClaveDocumento))
                {
                    objFind.ClaveDocumento = ClaveDocumento;
                }

                // Convert.ToChar throws unless DataSource is exactly one character, and the outer
                // catch turns that into a null result. With no DataSource, the filter asks for the
                // newest records instead.
                if (!string.IsNullOrEmpty(DataSource))
                {
                    objFind.DataSource = Convert.ToChar(DataSource);
                }
                else
                {
                    objFind.Newest = true;
                }

                // IdCompany always takes the argument, even when the RFC above came from the
                // login's company.
                objFind.IdCompany = idCompany;
                return objFind;
            }
            catch (Exception ex)
            {
                // Records any failure not caught by the date blocks, such as a bad DataSource, and
                // returns null instead of a partial finder.
                errors.AddError(ex.Message ?? ex.ToString());
                return null;
            }

        }

        public void DeletePedimentoReference(int IdPedimento)
        {
            SATPedimentoDAL objSATPedimentoDAL = new SATPedimentoDAL();
            objSATPedimentoDAL.DeletePedimentoReference(IdPedimento);
        }

        /// <summary>
        /// Verifica que las UOMs Oficiales de Anexo 22 de después de la muestra de datos existan en el customs code.
        /// </summary>
        /// <param name="p_SATPedimentoParams">Parameters SAT Pedimento filter</param>
        /// <returns>Boolean result</returns>
        public bool IsValidUOMOfficialAnnex22(SATPedimentoParams p_SATPedimentoParams)
        {
            // Passes only if every key both exists and is official. It stops at the first key that
            // fails, and an empty key list yields true. Because of the short-circuit,
            // IsOfficialUOM is not queried for a key that does not exist.
            bool isValid = true;

            IList<string> ltsClaveUOM = SelectClavesUOMPedimento(p_SATPedimentoParams);

            foreach (string strClaveUOM in ltsClaveUOM)
            {
                if (!ExistUOM(strClaveUOM) || !IsOfficialUOM(strClaveUOM))
                {
                    isValid = false;
                    break;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Obtiene las Clave Unidad de Medida Comercial de Anexo 22 del pedimento SAT.
        /// </summary>
        /// <param name="p_SATPedimentoParams">Parameters SAT Pedimento filter</param>
        /// <returns>List of string Clave UOM</returns>
        public IList<string> SelectClavesUOMPedimento(SATPedimentoParams p_SATPedimentoParams)
        {
            // Supplies the key list for both the validity check and the message builder; each of
            // them queries it again.
            SATPedimentoDAL oSATPedimentoDAL = new SATPedimentoDAL();
            return oSATPedimentoDAL.SelectClavesUOMPedimento(p_SATPedimentoParams);
        }

        /// <summary>
        /// Verifica que exista la Clave Unidad de Medida del anexo 22 en el customs code.
        /// </summary>
        /// <param name="strClaveUOM">Clave de la Unidad de Medida</param>
        /// <returns>If exist true</returns>
        public bool ExistUOM(string strClaveUOM)
        {
            // Matches catalog entries by code in domain 15, and any match at all counts as
            // existing. Each call creates its own CatalogoBLL from this instance's login info.
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
            Catalogo objCatalogo = new Catalogo() { Codigo = strClaveUOM, IdDominio = 15 };
            IList<Catalogo> ilObjCatalogo = objCatalogoBLL.SelectCodigos(objCatalogo);
            if (ilObjCatalogo.Count > 0) return true; else return false;
        }

        /// <summary>
        /// Verifica que la Clave Unidad de Medida del anexo 22 sea "Oficial"
        /// </summary>
        /// <param name="strClaveUOM">Clave de la Unidad de Medida</param>
        /// <returns>If exist true</returns>
        public bool IsOfficialUOM(string strClaveUOM)
        {
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
            // Same query as ExistUOM with OfficialAnnex22 added to the filter, so a key that
            // exists but is not flagged official returns false.
            Catalogo objCatalogo = new Catalogo() { Codigo = strClaveUOM, IdDominio = 15, OfficialAnnex22 = true };
            IList<Catalogo> ilObjCatalogo = objCatalogoBLL.SelectCodigos(objCatalogo);
            if (ilObjCatalogo.Count > 0) return true; else return false;
        }

        /// <summary>
        /// Genera el mensaje informativo despues de la muestra de datos de Invalidos de UOM.
        /// </summary>
        /// <param name="p_SATPedimentoParams">Parameters SAT Pedimento filter</param>
        /// <returns>list info messages</returns>
        public string GenerateMessageUOMAnnex22(SATPedimentoParams p_SATPedimentoParams)
        {
            // Writes one line per failing key, and a missing key is reported instead of, not as
            // well as, being unofficial. Each line is the resource text plus ". " and '\n'. When
            // every key is valid the result is an empty string. For a missing key "6", the line is
            // UOMNotExistInCustomsCode with "#UOM#" replaced by the UOMAnnex22_Pieza text.
            StringBuilder sbM = new StringBuilder();
            IList<string> ltsClaveUOM = SelectClavesUOMPedimento(p_SATPedimentoParams);

            string strUOMAnnex22;
            foreach (string strClaveUOM in ltsClaveUOM)
            {
                strUOMAnnex22 = string.Empty;
                // The readable unit name replaces the "#UOM#" placeholder in whichever message is
                // chosen below.
                strUOMAnnex22 = GetResourceUOMAnnex22(strClaveUOM);
                if (!ExistUOM(strClaveUOM))
                {
                    sbM.Append(Resources.SupplyTrack.UOMNotExistInCustomsCode.Replace("#UOM#", strUOMAnnex22) + ". " + '\n');
                }
                else if (!IsOfficialUOM(strClaveUOM))
                {
                    sbM.Append(Resources.SupplyTrack.UOMIsNotOfficialInCustomsCode.Replace("#UOM#", strUOMAnnex22) + ". " + '\n');
                }
            }

            return sbM.ToString();
        }

        /// <summary>
        /// Obtiene el Resource por Clave UOM
        /// </summary>
        /// <param name="strClaveUOM">Clave de la Unidad de Medida</param>
        /// <returns>string con la descripción del Recurso de la Clave UOM</returns>
        public string GetResourceUOMAnnex22(string strClaveUOM)
        {
            // Maps the keys "1" to "21" to their resource texts by exact string match. Values such
            // as "06", " 6" or null match no case and fall through to UOMAnnex22_Desconocida.
            string strResource = string.Empty;
            switch (strClaveUOM)
            {
                case "1":
                    strResource = Resources.SupplyTrack.UOMAnnex22_Kilo;
                    break;
                case "2":
                    strResource = Resources.SupplyTrack.UOMAnnex22_Gramo;
                    break;
                case "3":
                    strResource = Resources.SupplyTrack.UOMAnnex22_MetroLineal;
                    break;
                case "4":
                    strResource = Resources.SupplyTrack.UOMAnnex22_MetroCuadrado;
                    break;
                case "5":
                    strResource = Resources.SupplyTrack.UOMAnnex22_MetroCubico;
                    break;
                case "6":
                    strResource = Resources.SupplyTrack.UOMAnnex22_Pieza;
                    break;
                case "7":
                    strResource = Resources.SupplyTrack.UOMAnnex22_Cabeza;
                    break;
                case "8":
                    strResource = Resources.SupplyTrack.UOMAnnex22_Litro;
                    break;
                case "9":
                    strResource = Resources.SupplyTrack.UOMAnnex22_Par;
                    break;
                case "10":
                    strResource = Resources.SupplyTrack.UOMAnnex22_Kilowatt;
                    break;
                case "11":
                    strResource = Resources.SupplyTrack.UOMAnnex22_Millar;
                    break;
                case "12":
                    strResource = Resources.SupplyTrack.UOMAnnex22_Juego;
                    break;
                case "13":
                    strResource = Resources.SupplyTrack.UOMAnnex22_Kilowatt_Hora;
                    break;
                case "14":
                    strResource = Resources.SupplyTrack.UOMAnnex22_Tonelada;
                    break;
                case "15":
                    strResource = Resources.SupplyTrack.UOMAnnex22_Barril;
                    break;
                case "16":
                    strResource = Resources.SupplyTrack.UOMAnnex22_GramoNeto;
                    break;
                case "17":
                    strResource = Resources.SupplyTrack.UOMAnnex22_Decenas;
                    break;
                case "18":
                    strResource = Resources.SupplyTrack.UOMAnnex22_Cientos;
                    break;
                case "19":
                    strResource = Resources.SupplyTrack.UOMAnnex22_Docenas;
                    break;
                case "20":
                    strResource = Resources.SupplyTrack.UOMAnnex22_Caja;
                    break;
                case "21":
                    strResource = Resources.SupplyTrack.UOMAnnex22_Botella;
                    break;
                default:
                    strResource = Resources.SupplyTrack.UOMAnnex22_Desconocida;
                    break;
            }
            return strResource;
        }

        /// <summary>
        /// The three lookups below each forward their argument to a new SATPedimentoDAL and return
        /// its result unchanged.
        /// </summary>
        public int SelectClaveTipoPedimento(string NumeroPedimento)
        {
            SATPedimentoDAL objSATPedimentoDAL = new SATPedimentoDAL();
            return objSATPedimentoDAL.SelectClaveTipoPedimento(NumeroPedimento);
        }

        public IList<Register504> selectRegistro504ByIdSATPedimento(Int32 IdSATPedimento)
        {
            SATPedimentoDAL objSATPedimentoDAL = new SATPedimentoDAL();
            return objSATPedimentoDAL.selectRegistro504ByIdSATPedimento(IdSATPedimento);
        }

        public IList<Register502> selectRegistro502ByIdSATPedimento(Int32 IdSATPedimento)
        {
            SATPedimentoDAL objSATPedimentoDAL = new SATPedimentoDAL();
            return objSATPedimentoDAL.selectRegistro502ByIdSATPedimento(IdSATPedimento);
        }


        /// <summary>
        /// Thrown by CreatePedimentoBrimelorD and filled through an object initializer. The Actual
        /// fields hold the incoming SAT pedimento's patente, number and aduana, and the Original
        /// fields hold the values from its rectification record.
        /// </summary>
        public class WarningActualNeedsConfirmation : SupplyTrackException
        {
            // SAT Pedimento
            public int IdSATPedimento;
            public string PatenteOriginal;
            public string PedimentoOriginal;
            public string AduanaOriginal;
            // ML Actual
            public string PatenteActual;
            public string PedimentoActual;
            public string AduanaActual;
        }

        /// <summary>
        /// Has the same original and current identity fields as the warning above, but no
        /// IdSATPedimento.
        /// </summary>
        public class ErrorOriginalAffectedByReconciliation : SupplyTrackException
        {
            // SAT Pedimento
            public string PatenteOriginal;
            public string PedimentoOriginal;
            public string AduanaOriginal;
            // ML Actual
            public string PatenteActual;
            public string PedimentoActual;
            public string AduanaActual;
        }

        /// <summary>
        /// Comparer and Matcher share one signature: a predicate over a left and a right value of
        /// possibly different types.
        /// </summary>
        private delegate bool Comparer<L, R>(L left, R right);

        private delegate bool Matcher<L, R>(L left, R right);
    }


}
