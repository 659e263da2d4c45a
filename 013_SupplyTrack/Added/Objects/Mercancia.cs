// Written for the build: no first-commit file holds Mercancia; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Mercancia
    {
        public decimal cantidad { get; set; }
        public string claveUnidadMedida { get; set; }
        public SupplyTrack.Objects.DescripcionMercancia[] descripcionesEspecificas { get; set; }
        public string descripcionGenerica { get; set; }
        public string tipoMoneda { get; set; }
        public decimal valorDolares { get; set; }
        public decimal valorTotal { get; set; }
        public decimal valorUnitario { get; set; }
    }
}
