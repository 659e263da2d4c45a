/*
 * Plain data holder that pairs an original record with its rectification. Each side has a nullable
 * id and two strings, and the rectification side also has a DateTime, FechaPagoRectificacion.
 * Every property just reads or writes its backing field, with no checks.
 */
using System;

namespace SupplyTrack.Objects
{
    public class GLOSARectificaciones
    {
        /// <summary>
        /// Nullable, so an absent id stays null instead of reading as 0.
        /// </summary>
        private Nullable<int> idPedimentoOriginal;
        private string pedimentoOriginal;
        private string claveOriginal;
        /// <summary>
        /// Can be null on its own, independent of the original id.
        /// </summary>
        private Nullable<int> idPedimentoRectificacion;
        private string pedimentoRectificacion;
        private string claveRectificacion;
        /// <summary>
        /// Not nullable, so until it is set it reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime fechaPagoRectificacion;
        
        public Nullable<int> IdPedimentoOriginal
        {
            get { return idPedimentoOriginal; }
            set { idPedimentoOriginal = value; }
        }
        
        public string PedimentoOriginal
        {
            get { return pedimentoOriginal; }
            set { pedimentoOriginal = value; }
        }
        
        public string ClaveOriginal
        {
            get { return claveOriginal; }
            set { claveOriginal = value; }
        }
        
        public Nullable<int> IdPedimentoRectificacion
        {
            get { return idPedimentoRectificacion; }
            set { idPedimentoRectificacion = value; }
        }
        
        public string PedimentoRectificacion
        {
            get { return pedimentoRectificacion; }
            set { pedimentoRectificacion = value; }
        }
        
        public string ClaveRectificacion
        {
            get { return claveRectificacion; }
            set { claveRectificacion = value; }
        }

        
        public DateTime FechaPagoRectificacion
        {
            get { return fechaPagoRectificacion; }
            set { fechaPagoRectificacion = value; }
        }
    }
}
