// Written for the build: no first-commit file holds DeletePed; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.AVCAPI
{
    [Serializable]
    public class DeletePed
    {
        // Request body of the AVC "delete pedimentos" call (AVCBLL.LoadObjectDeletePedimentos); callers name these as DeletePed.X.
        [Serializable]
        public class DeletePedimentos
        {
            public string numero_avc { get; set; }
            public Pedimentos pedimentos { get; set; }
        }

        [Serializable]
        public class Pedimentos
        {
            public List<Normal> normal { get; set; }
            public List<RemesaPrevioConsolidado> remesa_previo_consolidado { get; set; }
            public List<Parte2> parte_2 { get; set; }
        }

        [Serializable]
        public class Normal
        {
            public string llave { get; set; }
        }

        [Serializable]
        public class Parte2
        {
            public string llave { get; set; }
        }

        [Serializable]
        public class RemesaPrevioConsolidado
        {
            public string llave { get; set; }
        }
    }
}
