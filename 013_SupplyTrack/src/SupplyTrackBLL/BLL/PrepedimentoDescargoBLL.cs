/*
 * Business operations for prepedimento descargos. Lookups build a PrepedimentoDescargoFinder with
 * the culture of a new LoginInfo and read view rows from PrepedimentoDescargoDAL.
 * ComputeSelectedQuantityByDescago combines one of those views with the descargo's details and a
 * unit conversion service to total the selected quantity in the original unit of measure. Two
 * report methods run stored procedures directly against the configured connection string. The
 * delete methods either wrap the data-layer call in a mapper transaction or call it directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using System.Data;
using SupplyTrack.DAL;
using System.Data.SqlClient;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using System.Web;
using SupplyTrack.Attrs;
using SupplyTrack.Globalization;

namespace SupplyTrack.BLL
{
    public class PrepedimentoDescargoBLL : GenericBLL<PrepedimentoDescargo, PrepedimentoDescargoDAL, int, PrepedimentoDescargoFinder>
    {
        public PrepedimentoDescargoBLL(LoginInfo info)
            : base(info)
        {
        }
        /// <summary>
        /// Returns only active descargos of the prepedimento. The culture comes from a newly
        /// created LoginInfo, not from the login passed to the constructor.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.Completed_Tested)]
        public IList<PrepedimentoDescargoView> SelectDescargoViewsByPrepedimento(int IdPrepedimento)
        {
            PrepedimentoDescargoFinder finder = new PrepedimentoDescargoFinder();
            finder.IdPrepedimento = IdPrepedimento;
            finder.Active = true;
            finder.Culture = new LoginInfo().Culture;
            
            PrepedimentoDescargoDAL dalDescargo = new PrepedimentoDescargoDAL();

            IList<PrepedimentoDescargoView> Descargos = dalDescargo.SelectViews(finder);

            return Descargos;

        }

        /// <summary>
        /// No Active filter is set here. The first view found for the id is returned, or null when
        /// none exists.
        /// </summary>
        public PrepedimentoDescargoView SelectDescargoViewById(int IdPrepedimentoDescargo)
        {
            PrepedimentoDescargoFinder finder = new PrepedimentoDescargoFinder();
            finder.IdPrepedimentoDescargo = IdPrepedimentoDescargo;
            finder.Culture = new LoginInfo().Culture;

            PrepedimentoDescargoDAL dalDescargo = new PrepedimentoDescargoDAL();

            IList<PrepedimentoDescargoView> Descargos = dalDescargo.SelectViews(finder);
            if (Descargos.Count > 0)
            {
                return Descargos.ElementAt<PrepedimentoDescargoView>(0);
            }
            else
                return null;

        }

        public int? SelectIdPrepedimentoOriginalByDescargo(int IdPrepedimentoDescargo)
        {
            PrepedimentoDescargoDAL dalDescargo = new PrepedimentoDescargoDAL();
            PrepedimentoDescargoFinder finder = new PrepedimentoDescargoFinder();
            finder.IdPrepedimentoDescargo = IdPrepedimentoDescargo;
            return dalDescargo.SelectIdPrepedimentoOriginalByDescargo(finder);
        }

        /// <summary>
        /// Recupera la cantidad total en la unidad de medida en que fue
        /// capturado el despacho del pedimento que se ha elegido para hacer el descargo
        /// Es la suma de cantidad seleccionada por Parte elegida desde el pedimento original
        /// </summary>
        /// <param name="IdPrepedimentoDescargo"></param>
        /// <returns></returns>
        public decimal? ComputeSelectedQuantityByDescago(int IdPrepedimentoDescargo)
        {
            // Each detail's CantidadUMP is converted from its unit IdUMP to the descargo's
            // original unit for its part, and the results are summed. Example: two details
            // converting to 5 and 3 give 8. A descargo with no details gives 0.
            PrepedimentoDescargoDAL dalDescargo = new PrepedimentoDescargoDAL();
            IList<DetallePedimento> DetallesPedimento = dalDescargo.SelectDetailsByDescargo(IdPrepedimentoDescargo);
            ConversionesUnidadesMedidaBLL bllConv = new ConversionesUnidadesMedidaBLL(li);
            PrepedimentoDescargoFinder finder = new PrepedimentoDescargoFinder();
            finder.IdPrepedimentoDescargo = IdPrepedimentoDescargo;

            PrepedimentoDescargoBLL bllDescargo = new PrepedimentoDescargoBLL(li);
            // This view supplies IdUnidadMedidaOriginal, which is the target unit for every
            // conversion in the loop.
            PrepedimentoDescargoView objViewDescargo = bllDescargo.SelectDescargoViewById(IdPrepedimentoDescargo);

            decimal cantidadUMOriginal = 0;
            if (DetallesPedimento.Count > 0)
            {
                decimal? convertQuantity;
                foreach (DetallePedimento detPed in DetallesPedimento)
                {
                    // If the descargo has no original unit, or any single conversion returns null,
                    // the whole result is null instead of a partial sum.
                    if (objViewDescargo.IdUnidadMedidaOriginal.HasValue)
                    {
                        //El Convertidor Convierte de Estándar a las UMs
                        convertQuantity =
                            bllConv.ConvertQuantity(objViewDescargo.IdUnidadMedidaOriginal.Value, detPed.IdUMP, detPed.IdParte,
                                                    (decimal) detPed.CantidadUMP);

                        if (convertQuantity.HasValue)
                        {
                            cantidadUMOriginal += convertQuantity.Value;
                        }
                        else
                            return null;
                    }
                    else
                        return null;
                    
                }
                return cantidadUMOriginal;
            }
            else
                return cantidadUMOriginal;
        }

        /// <summary>
        /// Busca Reporte de Auditoria pre Descarga
        /// </summary>
        /// <param name="arrParameters"></param>
        /// <returns></returns>
        public DataSet GenerateAuditoriaPreDescargaReport(SqlParameter[] arrParameters)
        {
            // Runs the stored procedure directly on the application connection string, outside the
            // mapper session. The caller supplies parameters that match the procedure.
            return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString,
                   CommandType.StoredProcedure, "ST_AuditoriaPreDescargaReport", arrParameters);
        }

        public DataSet GenerateValoresTipoOperacionReport(SqlParameter[] arrParameters)
        {
            return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString,
                   CommandType.StoredProcedure, "ST_ValoresTipoOperacion", arrParameters);
        }

        public void DeletePedimentoDescargo(PrepedimentoDescargoFinder param)
        {
            try
            {
                PrepedimentoDescargoDAL dalDescargo = new PrepedimentoDescargoDAL();
                // Begin, delete and commit all use the mapper session, so the delete is rolled
                // back as a unit if it throws.
                mapper.BeginTransaction();
                dalDescargo.DeletePedimentoDescargo(param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Rollback happens only when a session was started. The error is then wrapped with
                // the connection, the login and the current request URL, so this path reads
                // HttpContext.Current.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Método para eliminar un descargo aplicado
        /// </summary>
        /// <param name="IdPrepedimentoDescargo"></param>
        public void DeleteDescargoById(int IdPrepedimentoDescargo)
        {
            PrepedimentoDescargoDAL dalDescargo = new PrepedimentoDescargoDAL();
            // Unlike DeletePedimentoDescargo, this call runs without a mapper transaction or error
            // wrapping.
            dalDescargo.DeleteDescargoById(IdPrepedimentoDescargo);
        }

        public int ValidarDatosParaInsertarDescargosXPedimentoSAAIM3(PrepedimentoDescargoFinder _Finder)
        {
            PrepedimentoDescargoDAL dalDescargo = new PrepedimentoDescargoDAL();            
            return dalDescargo.ValidarDatosParaInsertarDescargosXPedimentoSAAIM3(_Finder);
        }

        public PrepedimentoDescargo SelectFechaOperacionOriginalDescargoByIdPrepedimento(int IdPrepedimento)
        {
            PrepedimentoDescargoDAL dalDescargo = new PrepedimentoDescargoDAL();
            return dalDescargo.SelectFechaOperacionOriginalDescargoByIdPrepedimento(IdPrepedimento);
        }
    }
}
