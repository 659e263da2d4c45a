/*
 * Holds one link between a part model and a fraccion, with the dates it covers, the name and
 * fraccion text, and who changed it. Every member is a plain get/set pair over a protected field,
 * so the class does no checks of its own.
 */
namespace SupplyTrack.Objects
{
    using System;

    public class RelMaterialHTSCode : Generic
    {
		protected int 				idRelMaterialHTSCode;
		protected int 				idPartModel;
		protected int 				idFraccion;
		protected DateTime 			dateIni;
		/// <summary>
		/// Null until set, unlike dateIni, which starts as DateTime.MinValue. Nothing here checks
		/// that it falls after DateIni.
		/// </summary>
		protected DateTime? 		dateEnd = null;
		protected string 			fraccion;
		protected string 			changedBy;
		protected string 			nombre;

		public int IdRelMaterialHTSCode { get { return idRelMaterialHTSCode; } set { idRelMaterialHTSCode = value; } }
		public int IdPartModel { get { return idPartModel; } set { idPartModel = value; } }
		public int IdFraccion { get { return idFraccion; } set { idFraccion = value; } }
		public DateTime DateIni { get { return dateIni; } set { dateIni = value; } }
		public DateTime? DateEnd { get { return dateEnd; } set { dateEnd = value; } }
		public string Fraccion { get { return fraccion; } set { fraccion = value; } }
		public string ChangedBy { get { return changedBy; } set { changedBy = value; } }
		public string Nombre { get { return nombre; } set { nombre = value; } }
    }
}
