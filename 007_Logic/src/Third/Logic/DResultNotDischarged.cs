using System;

namespace SupplyTrack.Objects.Discharge
{
    /// <summary>
    /// Clase que guarda un cálculo que el algoritmo no puede completar
    /// </summary>
    public class DResultNotDischarged
    {
        /// <summary>
        /// Salida a calcular
        /// </summary>
        public DStockOutput Output;

        /// <summary>
        /// Material solicitado para el descargo
        /// </summary>
        public DMaterial Material;

        /// <summary>
        /// Id de la unidad solicitada
        /// </summary>
        public int IdUnit;

        /// <summary>
        /// Cantidad requerida del material
        /// </summary>
        public double RequiredQuantity;

        /// <summary>
        /// Cantidad de material scrap
        /// </summary>
        public double ScrapQuantity;

        /// <summary>
        /// Cantidad de material merma
        /// </summary>
        public double WasteQuantity;

        private char IntType;
        /// <summary>
        /// Tipo de cálculo que causó la falla
        /// </summary>
        public char Type 
        { 
            get { return IntType; }
            set { IntType = value; }
        }

        private string StrReason;
        /// <summary>
        /// La razón por la que no se pudo completar el cálculo
        /// </summary>
        public string Reason 
        { 
            get { return StrReason; }
            set { StrReason = value; }
        }

        /// <summary>
        /// Obtiene la representación de este objeto como string
        /// </summary>
        /// <returns>Representación del objeto</returns>
        public override string ToString()
        {
            return "{Output:" + (Output != null ? Output.ToString() : "null") +
                ",Material:" + (Material != null ? Material.ToString() : "null") +
                ",IdUnit:" + IdUnit + ",RequiredQuantity:" + RequiredQuantity +
                ",ScrapQuantity:" + ScrapQuantity + ",WasteQuantity:" + WasteQuantity +
                ",Type:" + Type + "}";
        }
    }
}
