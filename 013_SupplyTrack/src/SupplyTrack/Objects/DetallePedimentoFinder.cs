/*
 * Holds two optional integer criteria, IdPrepedimento and IdFraccion. Each property just reads and
 * writes its backing field, and both start as null.
 */
using System;
namespace SupplyTrack.Objects
{
    public class DetallePedimentoFinder
    {
        private Nullable<Int32> idPrepedimento;

        private Nullable<Int32> idFraccion;

        public Nullable<Int32> IdPrepedimento
        {
            get { return idPrepedimento; }
            set { idPrepedimento = value; }             
        }

        public Nullable<Int32> IdFraccion
        {
            get { return idFraccion; }
            set { idFraccion = value; }
        }

    }
}
