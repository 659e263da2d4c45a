namespace SupplyTrack.Objects
{
	/// <summary>
	/// <para>Clase representando el objeto de negocio AttachedFileListDocument.</para>
	/// </summary>
	public class AttachedFileListDocument
	{
		/// <summary>Constructor de la clase.</summary>
		public AttachedFileListDocument()
		{
		}

		/// <summary>Asignación o recuperación de la propiedad "IdAttachedFileListDocument"</summary>
		public int IdAttachedFileListDocument
		{
			get {return idAttachedFileListDocument;}
			set {idAttachedFileListDocument = value;}
		}

		/// <summary>Asignación o recuperación de la propiedad "IdListDocument"</summary>
		public int IdListDocument
		{
			get {return idListDocument;}
			set {idListDocument = value;}
		}

		/// <summary>Asignación o recuperación de la propiedad "IdAttachedFile"</summary>
		public int IdAttachedFile
		{
			get {return idAttachedFile;}
			set {idAttachedFile = value;}
		}

		/// <summary>Asignación o recuperación de la propiedad "IdPrepedimento"</summary>
		public int IdPrepedimento
		{
			get {return idPrepedimento;}
			set {idPrepedimento = value;}
		}

		protected int idAttachedFileListDocument = -1;
		protected int idListDocument = -1;
		protected int idAttachedFile = -1;
		protected int idPrepedimento = -1;
	}
}
