/*
 * Carries one coverage report row for a part: inventory quantities, six requirement values,
 * planned and actual dates, counts of days, and supplier, location and company ids. Every property
 * simply stores and returns its field, with no checks and no values worked out from other fields.
 * Numbers start at -1, the user string starts empty, nullable dates start as null, and plain
 * DateTime fields fall back to DateTime.MinValue.
 */
namespace SupplyTrack.Objects
{
    using System;

    public class Coberturas
    {
		#region Atributos GET / SET

		public int IdReporteCoberturas
		{
			set { this.idReporteCoberturas = value; }
			get { return idReporteCoberturas; }
		}

		public int IdParte
		{
			set { this.idParte = value; }
			get { return idParte; }
		}
		 
		public string User
		{
			set { this.user = value; }
			get { return user; }
		}
		 
		public decimal InventarioExistentePlanta
		{
			set { this.inventarioExistentePlanta = value; }
			get { return inventarioExistentePlanta; }
		}
		 
		public decimal InventarioExistenteRecibido
		{
			// Plain assignment, like every other setter here. Nothing is rounded and negative
			// values are accepted.
			set
			{
				this.inventarioExistenteRecibido = value;
			}

			get { return inventarioExistenteRecibido; }
		}
		 
		public decimal InventarioExistenteTransito
		{
			set { this.inventarioExistenteTransito = value; }
			get { return inventarioExistenteTransito; }
		}
		 		 
		public DateTime ETAestimado
		{
			set { this.etaEstimado = value; }
			get { return etaEstimado; }
		}
		 
		/// <summary>
		/// Req1 to Req6 are six separate fields with no link between them. This class never sums
		/// them or derives ReqDiarioPromedio from them.
		/// </summary>
		public decimal Req1
		{
			set { this.req1 = value; }
			get { return req1; }
		}
		 
		public decimal Req2
		{
			set { this.req2 = value; }
			get { return req2; }
		}
		 
		public decimal Req3
		{
			set { this.req3 = value; }
			get { return req3; }
		}
		 
		public decimal Req4
		{
			set { this.req4 = value; }
			get { return req4; }
		}
		 
		public decimal Req5
		{
			set { this.req5 = value; }
			get { return req5; }
		}
		 
		public decimal Req6
		{
			set { this.req6 = value; }
			get { return req6; }
		}

		public DateTime FechaCobertura
		{
			set { this.fechaCobertura = value; }
			get { return fechaCobertura; }
		}

		public int IdUbicacionAlmacen
		{
			set { this.idUbicacionAlmacen = value; }
			get { return idUbicacionAlmacen; }
		}

		/// <summary>
		/// Stored as given. It is not worked out from the inventory or requirement fields here.
		/// </summary>
		public int DiasCubiertos
		{
			set { this.diasCubiertos = value; }
			get { return diasCubiertos; }
		}

		/// <summary>
		/// This is an int, unlike the decimal quantity fields, so it holds whole numbers only.
		/// </summary>
		public int CantReciboProgramada
		{
			set { this.cantReciboProgramada = value; }
			get { return cantReciboProgramada; }
		}

		public DateTime FechaEntregaProgramada
		{
			set { this.fechaEntregaProgramada = value; }
			get { return fechaEntregaProgramada; }
		}

		public int IdProveedor
		{
			set { this.idProveedor = value; }
			get { return idProveedor; }
		}

		public int YMS
		{
			set { this.yms = value; }
			get { return yms; }
		}

		public decimal CantidadRechazoLP
		{
			set { this.cantidadRechazoLP = value; }
			get { return cantidadRechazoLP; }
		}

		public decimal CantidadRechazoWMS
		{
			set { this.cantidadRechazoWMS = value; }
			get { return cantidadRechazoWMS; }
		}

		public decimal CantidadReal
		{
			set { this.cantidadReal = value; }
			get { return cantidadReal; }
		}

		/// <summary>
		/// A null here means no date was given. The plain DateTime properties cannot be null and
		/// instead read DateTime.MinValue when unset.
		/// </summary>
		public DateTime? CoberturaReal
		{
			set { this.coberturaReal = value; }
			get { return coberturaReal; }
		}

		public int DiasCoberturaReal
		{
			set { this.diasCoberturaReal = value; }
			get { return diasCoberturaReal; }
		}

		public int DiasEntregaReal
		{
			set { this.diasEntregaReal = value; }
			get { return diasEntregaReal; }
		}

		public DateTime? ConfEmbarqueLeadTime
		{
			set { this.confEmbarqueLeadTime = value; }
			get { return confEmbarqueLeadTime; }
		}
        
        /// <summary>
        /// This value is not computed from Req1 to Req6. It holds whatever a caller assigns, or -1
        /// if nothing was assigned.
        /// </summary>
        public decimal ReqDiarioPromedio
        {
            get { return reqDiarioPromedio; }
            set { reqDiarioPromedio = value; }
        }

		public int IdCompania
		{
			set { this.idCompania = value; }
			get { return idCompania; }
		}

		#endregion

		#region Atributos
		/// <summary>
		/// -1 marks an unset value for both the int and decimal fields. A reader therefore cannot
		/// tell an unset field from one that was set to -1.
		/// </summary>
		protected int idReporteCoberturas				= -1;
		protected int idParte							= -1;
		protected string user							= string.Empty;
		protected decimal inventarioExistentePlanta		= -1;
		protected decimal inventarioExistenteRecibido	= -1;
		protected decimal inventarioExistenteTransito	= -1;
		/// <summary>
		/// There is no initializer, so until it is assigned this reads as DateTime.MinValue and not
		/// as a missing value.
		/// </summary>
		protected DateTime etaEstimado;
		protected decimal req1							= -1;
		protected decimal req2							= -1;
		protected decimal req3							= -1;
		protected decimal req4							= -1;
		protected decimal req5							= -1;
		protected decimal req6							= -1;
		protected DateTime fechaCobertura;
		protected int idUbicacionAlmacen				= -1;
		protected int diasCubiertos						= -1;
		protected int cantReciboProgramada				= -1;
		/// <summary>
		/// Like etaEstimado and fechaCobertura, this defaults to DateTime.MinValue.
		/// </summary>
		protected DateTime fechaEntregaProgramada;
		protected int idProveedor						= -1;
		protected int yms								= -1;
		protected decimal cantidadRechazoLP				= -1;
		protected decimal cantidadRechazoWMS			= -1;
		protected decimal cantidadReal					= -1;
		/// <summary>
		/// These two dates are nullable and start as null, which is the only way in this class to
		/// mark a date as absent.
		/// </summary>
		protected DateTime? coberturaReal				= null;
		protected int diasCoberturaReal					= -1;
		protected int diasEntregaReal					= -1;
		protected DateTime? confEmbarqueLeadTime		= null;
		protected decimal reqDiarioPromedio				= -1;
		protected int idCompania						= -1;
		#endregion

		#region Constructor
		/// <summary>
		/// The field initializers above are the only defaults, because the constructor itself sets
		/// nothing.
		/// </summary>
		public Coberturas()
		{
		}
		#endregion
    }
}
