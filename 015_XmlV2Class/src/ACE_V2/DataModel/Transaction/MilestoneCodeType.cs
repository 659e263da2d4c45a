/*
 * Wraps an XmlNode whose content is handled only as plain text. Value reads and writes it through
 * the unnamed MemberInfo, which is fetched from the shared binder on each access. There is no
 * enumeration mapping and no xsi:type helper.
 */
using System.Xml;
using System.Collections;
using Altova.Xml;

namespace XmlV2Class
{
namespace Transaction
{
public class MilestoneCodeType : Altova.Xml.TypeBase
{

	public static Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_MilestoneCodeType]);
		}
	}

	public MilestoneCodeType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

	public string Value {
		get {
			Altova.TypeInfo.MemberInfo altova_m = Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_MilestoneCodeType_altova_unnamed];
			return XmlTreeOperations.CastToString(this.Node, altova_m);
		}
		set {
			Altova.TypeInfo.MemberInfo altova_m = Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_MilestoneCodeType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, altova_m, value);
		}
	}
	/// <summary>
	/// Lets collection views iterate raw nodes while yielding a new MilestoneCodeType on each
	/// Current read.
	/// </summary>
	internal class Enumerator : Altova.Xml.EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base(inner){}
		
		public override object Current
		{
			get { return new MilestoneCodeType((XmlNode)InnerCurrent); }
		}
	}
}

} // Transaction
} // XmlV2Class
