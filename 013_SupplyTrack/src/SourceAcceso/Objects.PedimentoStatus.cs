/*
 * Holds one status entry for a pedimento, identified by patente, pedimento and seccion aduanera,
 * with its revision date and a one-character status that also picks the semaphore image URL.
 */
namespace SupplyTrack.Objects
{
    using System;
    using SupplyTrack.Comun;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Tools;

    public class PedimentoStatus
    {
		#region Fields
		private int idStatus = -1;
		private string patente = string.Empty;
		private string pedimento = string.Empty;
		private string seccionAduanera = string.Empty;
		private DateTime revisionDate = DateTime.MinValue;
		/// <summary>
		/// Status starts as 'R', while the other fields start at -1, empty strings,
		/// DateTime.MinValue or null.
		/// </summary>
		private char status = 'R';
		private int? idPedimento = null;
		#endregion

		public int IdStatus { get { return idStatus; } set { idStatus = value; } }
		public string Patente { get { return patente; } set { patente = value; } }
		public string Pedimento { get { return pedimento; } set { pedimento = value; } }
		public string SeccionAduanera { get { return seccionAduanera; } set { seccionAduanera = value; } }
		public DateTime RevisionDate { get { return revisionDate; } set { revisionDate = value; } }
		public char Status { get { return status; } set { status = value; } }
		public int? IdPedimento { get { return idPedimento; } set { idPedimento = value; } }

		/// <summary>
		/// Computed from Status on every read, so changing Status changes the URL.
		/// </summary>
		public string StatusImageURL
		{
			get { return Urls.StatusSemaphoreResource(Status); }
		}
    }
}
