/*
 * Types for reading a report list with XmlSerializer from a document whose root element is
 * NewDataSet in no namespace.
 */
using System.Xml.Serialization;

namespace SupplyTrack.Formas
{
	[XmlRootAttribute("NewDataSet", Namespace="", IsNullable=false)]
	public class FileXmlReportes {
		
		/// <summary>
		/// Each Reportes element directly under the root becomes one array item; only Id and Modulo
		/// are read, and the XmlIgnore fields stay null.
		/// </summary>
		[XmlElement] 
		public Reporte[] Reportes;
	}
    public class Reporte
    {
		/* cnReportes - id*/
		[XmlElement("Id")] public string Id;
		[XmlElement("Modulo")] public string Modulo;
		[XmlIgnore] public string Nombre;
		[XmlIgnore] public string Descripciones;
		[XmlIgnore] public string Descripcionen;
		
		[XmlIgnore] public string StoredProcedure;
		[XmlIgnore] public string NombreXsd;
		[XmlIgnore] public string Orientacion; 
		[XmlIgnore] public string Tamano; 
		[XmlIgnore] public string Pantalla; 
	}
}
