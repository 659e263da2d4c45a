/*
 * Wraps an XML element node as a typed view whose only member is a CompanyNumber attribute, read
 * and written directly on the live node through the Altova tree helpers. The constructor hands the
 * node to TypeBase and then binds the attribute wrapper to its entry in the shared binder Members
 * table. The nested Enumerator turns each XmlNode of a sequence into a new CompanyType6.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.PartUnitMeasureConversion
{
	public class CompanyType6 : Altova.Xml.TypeBase
	{
		// Attributes
		public MemberAttribute_CompanyNumber CompanyNumber;

		// Static Info
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_CompanyType6]);
			}
		}

		// Constructors
		public CompanyType6(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Uses the CompanyType6 entry of the binder, which is separate from the CompanyType4
			// CompanyNumber entry even though the two nested wrapper classes have the same code.
			CompanyNumber = new MemberAttribute_CompanyNumber(this, PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CompanyType6_altova_CompanyNumber]);
		}

		// Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

			public override object Current
			{
				get { return new CompanyType6((System.Xml.XmlNode)InnerCurrent); }
			}
		}

		#region Attribute wrappers
		// Attribute MemberAttribute_CompanyNumber 
		public class MemberAttribute_CompanyNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public System.String Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info);
				}
				set
				{
					// Writes through SetValue on the owner's node, and because the wrapper caches
					// nothing, the next Value read returns what was written here.
					XmlTreeOperations.SetValue(owner.Node, this.info, value);
				}
			}
			public System.Boolean Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#region Meta info getters
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
			#endregion
		}
		#endregion Attribute wrappers
	}
}
