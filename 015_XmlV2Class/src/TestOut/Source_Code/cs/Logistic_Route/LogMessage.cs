using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Logistic_Route
{
	/// <summary>
	/// Enumerated item class enum_LogMessage. Instances of this class represent a value from
	/// the schema enumeration defined by SimpleType LogMessage
	/// <para>Enumeration facet documentation: Texto de los logs de las peticiones (Maximo 255 caracteres) LogMessage</para>
	/// </summary>
	public class LogMessage : Altova.Xml.TypeBase
	{
		#region Static Reflection Info

        public new static Altova.Xml.Meta.SimpleType StaticInfo
        {
            get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_LogMessage]);}
        }

		#endregion	

		/// <summary>
		/// enumeration Values.
		/// </summary>
		public enum EnumValues
		{
			Invalid = -1
			,
			/// <summary>
			/// Identifier : eERROR.
			/// <para>Documentation -- 1: Error en el procesado de datos</para>
			/// <para>2: Error in the process of data</para>
			/// </summary>
			eERROR,
			/// <summary>
			/// Identifier : eOK.
			/// <para>Documentation -- 1: Todo OK</para>
			/// <para>2: OK</para>
			/// </summary>
			eOK,
			/// <summary>
			/// Identifier : eUSER_PASSWORD_NOT_AUTHORIZED.
			/// <para>Documentation -- 1: Usuario o contraseña no autorizados</para>
			/// <para>2: User or password not authorized</para>
			/// </summary>
			eUSER_PASSWORD_NOT_AUTHORIZED,
			/// <summary>
			/// Identifier : eXML_NOT_VALID.
			/// <para>Documentation -- 1: El fichero XML de entrada no es válido, no cumple con el esquema</para>
			/// <para>2: The input xml file is not valid, it doesnt match with the specification</para>
			/// </summary>
			eXML_NOT_VALID,

		} // End of enumeration

        public LogMessage(XmlNode init) : base(init) { instantiateMembers(); }

		void instantiateMembers()
		{
		}
	}
}
