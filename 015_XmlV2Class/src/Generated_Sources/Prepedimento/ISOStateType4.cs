/*
 * Wraps one XML node and exposes its text content as a string. Value gets and sets the node's text
 * through member info from the Prepedimento_TypeInfo binder. The nested Enumerator adapts node
 * sequences to ISOStateType4 objects.
 */
namespace XmlV2Class.Prepedimento {
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Altova;
using Altova.Types;
using Altova.Xml;
using Altova.XmlSupport;
using Altova.Xsd;
using Altova.Xsd.Xsi;
	
public class ISOStateType4 : Altova.Xml.TypeBase
{
	// reference to static type info for the schema type in the TypeInfoProvider

	public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_ISOStateType4]); }}


	// constructors
	public ISOStateType4(System.Xml.XmlNode init) : base(init)
	{
		// This type has no members, so no accessor objects are set up.
		instantiateMembers();
	}


	private void instantiateMembers()
	{
	}

	public string Value
	{
		get {
			// Looking the member info up on each get keeps the property stateless; the result is
			// read from the node every time.
			Altova.TypeInfo.MemberInfo _altova_t = Prepedimento_TypeInfo.binder.Members[(int) Prepedimento_TypeInfo._altova_mi_altova_ISOStateType4_altova_unnamed];
			return (string) XmlTreeOperations.CastToString(Node, _altova_t);
		}
		set {
			Altova.TypeInfo.MemberInfo _altova_t = Prepedimento_TypeInfo.binder.Members[(int) Prepedimento_TypeInfo._altova_mi_altova_ISOStateType4_altova_unnamed];
			XmlTreeOperations.SetValue(Node, _altova_t, value);
		}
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
				// Each access wraps the current inner item in a new ISOStateType4, and the cast
				// fails for an item that is not an XmlNode.
				return new ISOStateType4((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}

}; // ISOStateType4
}; // XmlV2Class.Prepedimento
