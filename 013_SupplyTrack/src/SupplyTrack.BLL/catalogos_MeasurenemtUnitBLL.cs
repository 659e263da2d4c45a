//
// Clase que controla el SOLMEREN (Altas,bajas y cambios) de las Unidades de Medida
//

using System;
using System.Collections.Generic;

using SupplyTrack.DAL;
using SupplyTrack.Objects;

using IBatisNet.DataMapper;
using SupplyTrack.Objects.WSV2;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Descripción breve de MeasurementUnitBLL.
    /// </summary>
    public class MeasurementUnitBLL : CatalogoBLL
    {
        /// <summary>
        /// Constructor de MeasurementUnit
        /// </summary>
        public MeasurementUnitBLL(LoginInfo info) : base(info) { }

        #region  *** Métodos Var implementados

        /// <summary>
        /// Devuelve un ID para la Unidad de Medida dada.
        /// </summary>
        /// <param name="objUnit">Unidad de Medida a buscar.</param>
        /// <param name="accion">accion Sql</param>
        /// <returns>int > 0 (ID de Unidad de Medida), int = 0 (Unidad de Medida no encontrada).</returns>
        public int Select(Catalogo objUnit, string accion)
        {
            int id = 0;
            int i = 0;
            MeasurementUnit measurementUn = new MeasurementUnit();
            ISqlMapper mapper = null;
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }

            IList<MeasurementUnit> lstMeasurementUnit = new List<MeasurementUnit>();
            lstMeasurementUnit = mapper.QueryForList<MeasurementUnit>(accion, objUnit);
            if (lstMeasurementUnit.Count > 0)
            {
                if (accion == "selectEntidad")
                {
                    id = lstMeasurementUnit[i].Identidad;
                }
                else
                {
                    id = lstMeasurementUnit[i].IdCatalogo;
                }
            }

            return id;
        }

        /// <summary>
        /// Devuelve un ID para la Unidad de Medida dada.
        /// </summary>
        /// <param name="objUnit">Unidad de Medida a buscar.</param>
        /// <returns>int > 0 (ID de Unidad de Medida), int = 0 (Unidad de Medida no encontrada).</returns>
        public int SelectIdCatalog(Catalogo objUnit)
        {
            int id = 0;
            SupplyTrack.DAL.MeasurementUnitDAL dal = new MeasurementUnitDAL();
            IList<MeasurementUnit> lstMeasurementUnit = new List<MeasurementUnit>();
            lstMeasurementUnit = dal.SelectIdCatalog(objUnit);
            if (lstMeasurementUnit.Count > 0)
            {
                id = lstMeasurementUnit[0].IdCatalogo;
            }

            return id;
        }

        /// <summary>
        /// Comprueba la existencian de un MeasurementUnit.
        /// </summary>
        /// <param name="MeasurementUnit">La Unidad de Medida.</param>
        /// <param name="objLogInfo">Datos del Login.</param>
        /// <returns>bool True (Existe Unidad de Medida), False (Unidad de Medida no existe).</returns>
        public bool Exist(string MeasurementUnit, LoginInfo objLogInfo)
        {
            LoginInfo info = new LoginInfo();
            CatUnidadesDeMedidaDAL dal = new CatUnidadesDeMedidaDAL();
            CatalogoFinder find = new CatalogoFinder();
            IList<Catalogo> lstMeasurements = new List<Catalogo>();

            find.IdDominio = 15; /* Unidades de Medida */
            find.Nombre = MeasurementUnit;
            lstMeasurements = dal.Select(find);

            //Unidad de Medida existente
            if (lstMeasurements.Count > 0)
                return true;

            //Unidad de Medida inexistente.
            return false;
        }


        public string UnitMeasureType(string type)
        {
            string unitMeasureType = string.Empty;
            switch (type)
            {

                case "C":
                    unitMeasureType = "CAPACITY";
                    break;
                case "D":
                    unitMeasureType = "DISTANCE";
                    break;
                case "L":
                    unitMeasureType = "LENGTH";
                    break;
                case "P":
                    unitMeasureType = "WEIGHT";
                    break;
                case "S":
                    unitMeasureType = "SURFACE";
                    break;
                case "T":
                    unitMeasureType = "TIME";
                    break;
                case "V":
                    unitMeasureType = "VOLUME";
                    break;
                case "O":
                    unitMeasureType = "OTHERS";
                    break;
                default:
                    unitMeasureType = "OTHERS";
                    break;
            }

            return unitMeasureType;
        }

        public MeasureUnit GetMeasureUnitWSV2(int IdCatalogo)
        {
            if (IdCatalogo <= 0)
            {
                return null;
            }

            var bll = new CatalogoBLL(li);
            var all = bll.SelectCatalogoAll(new Catalogo() { IdCatalogo = IdCatalogo });
            if (all.Count == 0)
            {
                return null;
            }

            var objCatalogo = all[0];
            var toReturn = new MeasureUnit();
            toReturn.Name = objCatalogo.Name;
            string unitMeasureType = UnitMeasureType(objCatalogo.StringVar4);

            MeasureType measureType = MeasureType.OTHERS;
            if (Enum.TryParse(unitMeasureType, out measureType))
            {
                toReturn.Type = measureType;
            }

            var codeBLL = new CustomCodeBLL(li);
            var code = codeBLL.selectCustomCodeMX(new SupplyTrack.Objects.CustomCode() { IdCatalogo = IdCatalogo });
            int idCustomCode = 0;
            if (int.TryParse(code, out idCustomCode))
            {
                toReturn.CustomCode = idCustomCode.ToString();
            }

            return toReturn;
        }

        #endregion
    }
}
