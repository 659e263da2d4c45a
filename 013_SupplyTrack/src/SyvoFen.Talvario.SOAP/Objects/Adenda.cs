using System;

namespace SupplyTrack.Objects
{
	/// <summary>
	/// <para>Clase representando el objeto de negocio Adenda.</para>
	/// </summary>
	public class Adenda
	{
		/// <summary>Constructor de la clase.</summary>
		public Adenda()
		{
		}

		/// <summary>Asignar o recuperar el valor de la tabla.campo Adenda.IdAdenda</summary>
		public int IdAdenda
		{
			get {return idAdenda;}		
			set {idAdenda = value;}
		}

		/// <summary>Asignar o recuperar el valor de la tabla.campo Adenda.eDocument</summary>
		public string eDocument
		{
			get {return electronicDocument;}
			set {electronicDocument = value;}
		}

		/// <summary>Asignar o recuperar el valor de la tabla.campo Adenda.NumeroRelacion</summary>
		public string NumeroRelacion
		{
			get {return numeroRelacion;}
			set {numeroRelacion = value;}
		}

		/// <summary>Asignar o recuperar el valor de la tabla.campo Adenda.eMail</summary>
		public string eMail
		{
			get {return emailAddress;}
			set {emailAddress = value;}
		}

		/// <summary>Asignar o recuperar el valor de la tabla.campo Adenda.OperationType</summary>
		public string OperationType
		{
			get {return operationType;}
			set {operationType = value;}
		}

		/// <summary>Asignar o recuperar el valor de la tabla.campo Adenda.RFCConsulta</summary>
		public string RFCConsulta
		{
			get {return rfcConsulta;}		
			set {rfcConsulta = value;}
		}

		/// <summary>Asignar o recuperar el valor de la tabla.campo Adenda.Observaciones</summary>
		public string Observaciones
		{
			get {return observaciones;}
			set {observaciones = value;}
		}

		/// <summary>Asignar o recuperar el valor de la tabla.campo Adenda.NumeroAdenda</summary>
		public string NumeroAdenda
		{
			get {return numeroAdenda;}
			set {numeroAdenda = value;}
		}

		/// <summary>Asignar o recuperar el valor de la tabla.campo Adenda.NumeroOperacion</summary>
		public int NumeroOperacion
		{
			get {return numeroOperacion;}
			set {numeroOperacion = value;}
		}

		/// <summary>Asignar o recuperar el valor de la tabla.campo Adenda.Estatus</summary>
		public int Estatus
		{
			get {return estatus;}
			set {estatus = value;}
		}

		/// <summary>Asignar o recuperar el valor de la tabla.campo Adenda.DateRequest</summary>
		public DateTime DateRequest
		{
			get {return dateRequest;}
			set {dateRequest = value;}
		}

		/// <summary>Asignar o recuperar el valor de la tabla.campo Adenda.UserRequest</summary>
		public string UserRequest
		{
			get {return userRequest;}
			set {userRequest = value;}
		}

		Int32 idAdenda;
		String electronicDocument;
		String numeroRelacion;
		String emailAddress;
		String operationType;
		string rfcConsulta;
		String observaciones;
		string numeroAdenda;
		Int32 numeroOperacion;
		Int32 estatus;
		DateTime dateRequest;
		String userRequest;
	}
}
