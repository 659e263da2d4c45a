/*
 * Wraps an XML node of a simple type that carries only metadata: StaticInfo builds a SimpleType
 * from the binder's type table, and the class offers no value accessor.
 */
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Schema;
using Altova.Types;


namespace XmlV2Class.Yard_Reception_Item
{
	public class SupplierNumberType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_SupplierNumberType2] ); }
		}

		// Initialize
		public SupplierNumberType2( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
