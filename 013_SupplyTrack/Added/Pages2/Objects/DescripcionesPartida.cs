// Written for the build: the list item that src/WEB/Forms/Pop_LinkInvoiceImportExport.aspx.cs binds to Repeater1 (one per
// partida) whose ListaDescripciones it binds to the inner Repeater2 (the descriptions of the pedimento details linked to
// the partida). Made beside DescripcionesDetallePrepedimento (src/SupplyTrack/App_Code/obj/Objects), in its style.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DescripcionesPartida
    {
        protected int idPartida = -1;
        protected string numeroPartida = "";
        protected string descripcionPartida = "";
        protected List<DescripcionesDetallePrepedimento> listaDescripciones = new List<DescripcionesDetallePrepedimento>();

        public int IdPartida
        {
            get { return this.idPartida; }
            set { this.idPartida = value; }
        }

        public string NumeroPartida
        {
            get { return this.numeroPartida; }
            set { this.numeroPartida = value; }
        }

        public string DescripcionPartida
        {
            get { return this.descripcionPartida; }
            set { this.descripcionPartida = value; }
        }

        public List<DescripcionesDetallePrepedimento> ListaDescripciones
        {
            get { return this.listaDescripciones; }
            set { this.listaDescripciones = value; }
        }
    }
}
