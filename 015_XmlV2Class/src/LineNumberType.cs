/*
 * Wraps one XML node and reads or writes its content as a string. Value, StaticInfo and the nested
 * Enumerator each depend on index lookups into the shared Model_by_Customer_TypeInfo.binder
 * tables. The Enumerator yields a LineNumberType for each inner node.
 */
using Altova.Xml;

using Altova.Types;
namespace XmlV2Class.Model_by_Customer
{
	public class LineNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_LineNumberType]); }}

		public LineNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Builds a new LineNumberType on each read of Current. An inner item that is
					// not an XmlNode throws InvalidCastException at the cast.
					return new XmlV2Class.Model_by_Customer.LineNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public  string Value
		{
			get
			{
				// The getter and the setter use the same member entry.
				Altova.TypeInfo.MemberInfo memberInfo = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
	}
}
