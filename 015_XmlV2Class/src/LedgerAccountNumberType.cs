/*
 * Wraps one XmlNode of a complex schema type with a single text value. Get and set each resolve
 * the unnamed member's metadata from the shared binder by index first, then XmlTreeOperations
 * converts between the node content and a string, so both directions work on the same member
 * description.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Model_by_Customer
{
	public class LedgerAccountNumberType : Altova.Xml.TypeBase {
		#region Static Methods

		/// <summary>
		/// Returns a new ComplexType wrapper on each get around the binder entry for this type.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_LedgerAccountNumberType] ); } }

		#endregion
		#region Constructors

		public LedgerAccountNumberType( XmlNode init ) : base ( init )
		{	instantiateMembers();
		}

		private void instantiateMembers()
		{	
		}
		#endregion //Constructors

		#region Value/Content

		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed]; 
				// The string is read from the node on every get; the wrapper holds no copy.
				return Altova.Xml.XmlTreeOperations.CastToString( Node, mi );
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed]; 
				Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value );
			}
		}

		internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
			public Enumerator( System.Collections.IEnumerator inner )
				: base( inner ) {}

			public override object Current {
				// Current casts the inner item to XmlNode and wraps it in a new
				// LedgerAccountNumberType each time; a non-XmlNode item throws
				// InvalidCastException.
				get { return new LedgerAccountNumberType( (XmlNode) InnerCurrent ); } 
			}
		}
		#endregion //Value/Content


	}	// LedgerAccountNumberType 

} // namespace XmlV2Class.Model_by_Customer
