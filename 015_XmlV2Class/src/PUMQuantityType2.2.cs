/*
 * Wraps one XmlNode of a simple schema type and exposes only its type metadata, with no value
 * accessor or enumerator of its own.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Model_by_Customer
{
	public class PUMQuantityType2 : Altova.Xml.TypeBase {
		#region Static Methods

		/// <summary>
		/// A new SimpleType wrapper is built on each get from the binder entry at this type's
		/// index.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_PUMQuantityType2] ); } }

		#endregion
		#region Constructors

		public PUMQuantityType2( XmlNode init ) : base ( init )
		{	instantiateMembers();
		}

		private void instantiateMembers()
		{	
		}
		#endregion //Constructors
	}	// PUMQuantityType2 

} // namespace XmlV2Class.Model_by_Customer
