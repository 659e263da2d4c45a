using System;

namespace SupplyTrack.Objects {
	public class CommentFinder {
		#region Comment

		#region Filtros
		/// <summary>
		/// Propiedad pública para almacenar la fecha de registro de un comentario
		/// </summary>
		public DateTime? Date {
			get { return date; }
			set { date = value; }
		}

		/// <summary>
		/// Propiedad pública para almcenar la llave primaria del comentario
		/// </summary>
		public int IdComment {
			get { return idComment; }
			set { idComment = value; }
		}

		/// <summary>
		/// Propiedad pública para almacenar el último valor del Login al momento de realizar la búsqueda
		/// </summary>
		public string Login {
			get { return login; }
			set { login = value; }
		}

		/// <summary>
		/// Propiedad pública para almacenar el últmo valor dle comentario a realizar la búsqueda
		/// </summary>
		public string CommentText {
			get { return commentText; }
			set { commentText = value; }
		}
		/// <summary>
		/// Propiedad pública que almacena el identificador de la orden de compra
		/// </summary>
		public int IdOrdenCompra {
			get { return idOrdenCompra; }
			set { idOrdenCompra = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el identificador de la factura comercial
		/// </summary>
		public int IdFactura {
			get { return idFactura; }
			set { idFactura = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el identificador del Documento de transporte
		/// </summary>
		public int IdDocumentoTransporte {
			get { return idDocumentoTransporte; }
			set { idDocumentoTransporte = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el identificador del Prepedimento
		/// </summary>
		public int IdPrepedimento {
			get { return idPrepedimento; }
			set { idPrepedimento = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el identificador de la recepción del embarque en via terrestre
		/// </summary>
		public int IdYMSReception {
			get { return idYMSReception; }
			set { idYMSReception = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el identificador de la recepción de materiales
		/// </summary>
		public int IdReception {
			get { return idReception; }
			set { idReception = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el identificadro del retiro de aduana del documento de transporte máster para liberaciones del embarque en via terrestre
		/// </summary>
		public int IdWWithdrawal {
			get { return idWWithdrawal; }
			set { idWWithdrawal = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el identificador del liberación de la aduana de un documento de tranporte máster
		/// </summary>
		public int IdCargoRelease {
			get { return idCargoRelease; }
			set { idCargoRelease = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el identificador del Documento de Transporte Máster
		/// </summary>
		public int IdBLMaster {
			get { return idBLMaster; }
			set { idBLMaster = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el identificador un embarque liberado
		/// </summary>
		public int IdRelease {
			get { return idRelease; }
			set { idRelease = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena la variable de empaquetado desactualizado para posterión filtrado de comentario
		/// </summary>
		public bool OutdatedPackaging {
			get { return outdatedPackaging; }
			set { outdatedPackaging = value; }
		}

		/// <summary>
		/// Propiedad que almacena el número de referencia del documento al ligar un comentario
		/// </summary>
		public string DocumentNumber {
			get { return documentNumber; }
			set { documentNumber = value; }
		}
		#endregion

		#region Atributos protegidos

		/// <summary>
		/// Propiedad protegida para almcenar la llave primaria del comentario
		/// </summary>
		protected int idComment = -1;

		/// <summary>
		/// Propiedad pública para almacenar el último valor del Login al momento de realizar la búsqueda
		/// </summary>
		protected string login = string.Empty;

		/// <summary>
		/// Propiedad protegida para almacenar la fecha de registro de un comentario
		/// </summary>
		protected DateTime? date = null;

		/// <summary>
		/// Propiedad protegida para almacenar el último valor del comentario a realizar la búsqueda
		/// </summary>
		protected string commentText = string.Empty;

		/// <summary>
		/// Propiedad protegida que almacena el identificador de la orden de compra
		/// </summary>
		protected int idOrdenCompra = -1;

		/// <summary>
		/// Propiedad protegida que almacena el identificador de la factura comercial
		/// </summary>
		protected int idFactura = -1;

		/// <summary>
		/// Propiedad protegida que almacena el identificador del Documento de transporte (Conocimiento de embarque)
		/// </summary>
		protected int idDocumentoTransporte = -1;

		/// <summary>
		/// Propiedad protegida que almacena el identificador del Prepedimento
		/// </summary>
		protected int idPrepedimento = -1;

		/// <summary>
		/// Propiedad pública que almacena el identificador de la recepción del embarque en via terrestre
		/// </summary>
		protected int idYMSReception = -1;

		/// <summary>
		/// Propiedad pública que almacena el identificador de la recepción de materiales
		/// </summary>
		protected int idReception = -1;

		/// <summary>
		/// Propiedad pública que almacena el identificador del liberación de la aduana de un documento de tranporte máster
		/// </summary>
		protected int idCargoRelease = -1;

		/// <summary>
		/// Propiedad pública que almacena el identificadro del retiro de aduana del documento de transporte máster para liberaciones del embarque en via terrestre
		/// </summary>
		protected int idWWithdrawal = -1;

		/// <summary>
		/// Propiedad protegida que almacena el identificador del Documento de Transporte Máster
		/// </summary>
		protected int idBLMaster = -1;

		/// <summary>
		/// Propiedad pública que almacena el identificador un embarque liberado
		/// </summary>
		protected int idRelease = -1;

		/// <summary>
		/// Propiedad protegida que almacena el número de referencia del documento al ligar un comentario
		/// </summary>
		protected string documentNumber = string.Empty;

		/// <summary>
		/// Propiedad protegida que almacena la variable de empaquetado desactualizado para posterión filtrado de comentario
		/// </summary>
		protected bool outdatedPackaging = false;
		#endregion

		#endregion Comment
	}
}
