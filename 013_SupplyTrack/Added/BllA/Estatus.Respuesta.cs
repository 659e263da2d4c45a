// Written for the build: the answer of the VUCEM service ConsultarEstadoPedimentos that VucemBLL
// (src/Macros/Logic/BLL/VucemBLL.cs, generateResponseEstatusPedimento) deserializes from the SOAP body once its
// namespaces are removed: the pedimento with its prevalidator (number and description), the date of its state and the
// list of its states, each with state, sub-state, sequence (the remesa number) and, for a remesa, its invoice,
// quantity and value, all read as text and parsed by the caller. No first-commit file holds it.
using System;
using System.Xml.Serialization;

namespace SupplyTrack.Objects
{
    public partial class Estatus
    {
        [Serializable]
        [XmlRoot("consultarEstadoPedimentosRespuesta")]
        public class consultarEstadoPedimentosRespuesta
        {
            public bool tieneError { get; set; }

            public string numeroOperacion { get; set; }

            [XmlElement("pedimento")]
            public pedimentoEstado Pedimento { get; set; }
        }

        [Serializable]
        public class pedimentoEstado
        {
            public string pedimento { get; set; }
            public string numeroPrevalidador { get; set; }
            public string descripcionPrevalidador { get; set; }
            public string fechaEstado { get; set; }

            [XmlElement("estadosPedimento")]
            public estadoPedimento[] EstadosPedimento { get; set; }
        }

        [Serializable]
        public class estadoPedimento
        {
            public string estado { get; set; }
            public string subEstado { get; set; }
            public string secuencia { get; set; }
            public string factura { get; set; }
            public string cantidad { get; set; }
            public string valor { get; set; }
        }
    }
}
