/*
 * Wraps an XML node whose own text holds a simple value. That value is exposed both as a raw
 * string and as a position in a list of four allowed values. Both properties look up the same
 * unnamed member descriptor in Prepedimento_TypeInfo.binder on each call, and they read and write
 * the node itself rather than an attribute or child. SetXsiType adds an xsi:type attribute naming
 * LogMessage.
 */
#pragma warning disable 1591


namespace XmlV2Class.Prepedimento
{
	
	public class LogMessageType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[ Prepedimento_TypeInfo._altova_ti_altova_LogMessageType ] );
			}
		}
		
		public LogMessageType( System.Xml.XmlNode init )
			: base( init )
		{
			instantiateMembers();
		}
		
		/// <summary>
		/// Left empty because the type has no attributes or child elements that need accessors.
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner ) {}
			
			public override object Current
			{
				get
				{
					return new LogMessageType( (System.Xml.XmlNode) InnerCurrent );
				}
			}
		}
		
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed ];
				
				// The node's text is matched against the descriptor's facets in the range given by
				// the bounds 0 and 4. The result is cast to EnumValues, so each ordinal equals the
				// position of its facet.
				return (LogMessageType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex( info, Altova.Xml.XmlTreeOperations.CastToString( Node, info ), 0, 4 );
			}
			set
			{
				Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed ];
				
				// Only ordinals 0 through 3 are written. For example, eOK (1) writes
				// facets[1].stringValue, while Invalid (-1) throws IndexOutOfRangeException and
				// leaves the node unchanged.
				if( (int)value >= 0 && (int)value < 4 )
					Altova.Xml.XmlTreeOperations.SetValue( Node, info, info.DataType.facets[ (int)value ].stringValue );
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed ];
				
				return Altova.Xml.XmlTreeOperations.CastToString( Node, info );
			}
			set
			{
				Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed ];
				Altova.Xml.XmlTreeOperations.SetValue( Node, info, value );
			}
		}

		public void SetXsiType()
		{
			// Writes an xsi:type attribute in the XML Schema instance namespace whose value is the
			// qualified name LogMessage with an empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage", "") );
		}
		
		#region Enum
		public enum EnumValues : int
		{
			///  ERROR 
			eERROR = 0,
			///  OK 
			eOK = 1,
			///  USER_PASSWORD_NOT_AUTHORIZED 
			eUSER_PASSWORD_NOT_AUTHORIZED = 2,
			///  XML_NOT_VALID 
			eXML_NOT_VALID = 3,
			/// <summary>
			/// Lies outside the 0 to 3 range that the EnumerationValue setter accepts, so assigning
			/// it always throws.
			/// </summary>
			Invalid = -1
		}
		#endregion
	}
}
