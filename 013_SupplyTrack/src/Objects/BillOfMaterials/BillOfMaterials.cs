using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Define clase para mostrar la estructura de una parte.
    /// Path: SupplyTrackDLL/Objects/BillOfMaterials/BillOfMaterials.cs
    /// </summary>
    public class BillOfMaterials
    {
        /// <summary>
        /// Material que se desea hacer BOM, esta puede ser una lista de partes.
        /// </summary>
        public ParteModelo Material;
        
        /// <summary>
        /// Lista de hijos de un Material, esto es una parte No. / Parte Proceso (Required Qty.)
        /// </summary>
        public IList<MaterialStructure> Elements;

        /// <summary>
        /// Fecha de la estructura.
        /// </summary>
        public DateTime? Date;
    }
}
