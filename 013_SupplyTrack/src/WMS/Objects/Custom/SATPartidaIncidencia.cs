/*
 * Data carrier for one SATPartidaIncidencia entry, holding two integer ids plus optional counters,
 * text and timestamps. Every property just reads or writes its backing field with no checks, so
 * nothing ties the start and end times together or requires either to be set.
 */
using System;

namespace SupplyTrack.Objects
{
    public class SATPartidaIncidencia
    {
        /// <summary>
        /// The two ids are plain int and read 0 until assigned, which a caller cannot tell apart
        /// from a real 0.
        /// </summary>
        private int idSATPartida;
        private int idSATPartidaIncidencia;
        private Nullable<int> consecutivoRemesa;
        private string numeroSeleccionAutomatizada;
        /// <summary>
        /// These nullable timestamps stay null until assigned, instead of defaulting to
        /// DateTime.MinValue as a plain DateTime would.
        /// </summary>
        private Nullable<System.DateTime> fechaHoraInicioReconocimiento;
        private Nullable<System.DateTime> fechaHoraFinReconocimiento;
        private string gradoIncidencia;
        private Nullable<System.DateTime> fechaSeleccionAutomatizada;

        public int IdSATPartida
        {
            get { return idSATPartida; }
            set { idSATPartida = value; }
        }

        public int IdSATPartidaIncidencia
        {
            get { return idSATPartidaIncidencia; }
            set { idSATPartidaIncidencia = value; }
        }

        public Nullable<int> ConsecutivoRemesa
        {
            get { return consecutivoRemesa; }
            set { consecutivoRemesa = value; }
        }

        public string NumeroSeleccionAutomatizada
        {
            get { return numeroSeleccionAutomatizada; }
            set { numeroSeleccionAutomatizada = value; }
        }

        public Nullable<System.DateTime> FechaHoraInicioReconocimiento
        {
            get { return fechaHoraInicioReconocimiento; }
            set { fechaHoraInicioReconocimiento = value; }
        }

        public Nullable<System.DateTime> FechaHoraFinReconocimiento
        {
            get { return fechaHoraFinReconocimiento; }
            set { fechaHoraFinReconocimiento = value; }
        }

        public string GradoIncidencia
        {
            get { return gradoIncidencia; }
            set { gradoIncidencia = value; }
        }

        public Nullable<System.DateTime> FechaSeleccionAutomatizada
        {
            get { return fechaSeleccionAutomatizada; }
            set { fechaSeleccionAutomatizada = value; }
        }
    }
}
