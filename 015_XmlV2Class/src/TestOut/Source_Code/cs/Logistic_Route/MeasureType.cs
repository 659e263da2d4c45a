using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Logistic_Route
{
	/// <summary>
	/// Enumerated item class enumMeasureType. Instances of this class represent a value from
	/// the schema enumeration defined by SimpleType MeasureType
	/// <para>Enumeration facet documentation: Unidad de medida de la barra MeasureType</para>
	/// </summary>
	public class MeasureType : Altova.Xml.TypeBase
	{
		#region Static Reflection Info

        public new static Altova.Xml.Meta.SimpleType StaticInfo
        {
            get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_MeasureType]);}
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
			/// Identifier : eDISTANCE.
			/// <para>Documentation -- 1: DISTANCIA EN KM (UNE 1000302 - UNECE RECOMENDACION 20)</para>
			/// <para>2: DISTANCE IN KM (UNE 1000302 - UNECE RECOMENDATION 20)</para>
			/// </summary>
			eDISTANCE,
			/// <summary>
			/// Identifier : eWEIGHT.
			/// <para>Documentation -- 1: PESO EN KG (UNE 1000302 - UNECE RECOMENDACION 20)</para>
			/// <para>2: WEIGHT IN KG (UNE 1000302 - UNECE RECOMENDATION 20)</para>
			/// </summary>
			eWEIGHT,
			/// <summary>
			/// Identifier : eVOLUME.
			/// <para>Documentation -- 1: VOLUMEN EN M3 (UNE 1000302 - UNECE RECOMENDACION 20)</para>
			/// <para>2: VOLUME IN M3 (UNE 1000302 - UNECE RECOMENDATION 20)</para>
			/// </summary>
			eVOLUME,
			/// <summary>
			/// Identifier : eOTHERS.
			/// <para>Documentation -- 1: OTROS (UNE 1000302 - UNECE RECOMENDACION 20)</para>
			/// <para>2: OTHERS (UNE 1000302 - UNECE RECOMENDATION 20)</para>
			/// </summary>
			eOTHERS,
			/// <summary>
			/// Identifier : eLENGTH.
			/// <para>Documentation -- 1: LONGITUD EN M(UNE 1000302 - UNECE RECOMENDACION 20)</para>
			/// <para>2: LENGTH IN M (UNE 1000302 - UNECE RECOMENDATION 20)</para>
			/// </summary>
			eLENGTH,
			/// <summary>
			/// Identifier : eTIME.
			/// <para>Documentation -- 1: TIEMPO(UNE 1000302 - UNECE RECOMENDACION 20)</para>
			/// <para>2: TIME (UNE 1000302 - UNECE RECOMENDATION 20)</para>
			/// </summary>
			eTIME,
			/// <summary>
			/// Identifier : eCAPACITY.
			/// <para>Documentation -- 1: CAPACIDAD(UNE 1000302 - UNECE RECOMENDACION 20)</para>
			/// <para>2: CAPACITY (UNE 1000302 - UNECE RECOMENDATION 20)</para>
			/// </summary>
			eCAPACITY,
			/// <summary>
			/// Identifier : eSURFACE.
			/// <para>Documentation -- 1: SUPERFICIE EN M2 (UNE 1000302 - UNECE RECOMENDACION 20)</para>
			/// <para>2: SUPERFICIE IN M2 (UNE 1000302 - UNECE RECOMENDATION 20)</para>
			/// </summary>
			eSURFACE,
			/// <summary>
			/// Identifier : eFULL_EQUIPMENT.
			/// <para>Documentation -- 1: EQUIPO COMPLETO(UNE 1000302 - UNECE RECOMENDACION 20)</para>
			/// <para>2: FULL EQUIPMENT (UNE 1000302 - UNECE RECOMENDATION 20)</para>
			/// </summary>
			eFULL_EQUIPMENT,
			/// <summary>
			/// Identifier : eCHARTER.
			/// <para>Documentation -- 1: FLETAMENTO (UNE 1000302 - UNECE RECOMENDACION 20)</para>
			/// <para>2: CHARTER (UNE 1000302 - UNECE RECOMENDATION 20)</para>
			/// </summary>
			eCHARTER,

		} // End of enumeration

        public MeasureType(XmlNode init) : base(init) { instantiateMembers(); }

		void instantiateMembers()
		{
		}
	}
}
