/*
 * Wraps XML nodes as three schema simple types, each with a fixed set of named values. Each class
 * looks up its descriptor in the shared Transaction_TypeInfo.binder table by its own index
 * constant and passes the node to the TypeBase constructor. Each also nests an EnumValues list
 * counting up from 0, with Invalid at -1.
 */
using System;
using System.Xml;
using Altova;
using Altova.Xml;
using System.Xml.Schema;

using Altova.Xml.Meta;

namespace XmlV2Class.Transaction
{
	#region Simple type classes

	/// <summary>
	/// Represents an XSD simpleType with base <see cref="T:Altova.Types.String"/>.
	/// </summary>
	public class MinimumType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new SimpleType descriptor from the binder's Types table on every read, so two
		/// reads give two distinct objects.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_MinimumType]);
			}
		}

		#region Constructors and destructors
		/// <summary>
		/// The base constructor receives the node first, and only then is instantiateMembers
		/// called, which has an empty body here.
		/// </summary>
		public MinimumType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		// instantiate nested elements/attributes
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors

		#region Public enumeration constants
		/// <summary>
		/// Invalid is -1, so it never collides with eUM and eCOST, which are numbered 0 and 1.
		/// </summary>
		public enum EnumValues : int
		{
			Invalid = -1,
			eUM = 0,
			eCOST = 1,
		}
		#endregion // Public enumeration constants
	}

	/// <summary>
	/// Represents an XSD simpleType with base <see cref="T:Altova.Types.String"/>.
	/// </summary>
	public class NotificationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_NotificationType]);
			}
		}

		#region Constructors and destructors
		public NotificationType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		// instantiate nested elements/attributes
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors

		#region Public enumeration constants
		/// <summary>
		/// Four values are numbered 0 to 3, with Invalid at -1 outside that range.
		/// </summary>
		public enum EnumValues : int
		{
			Invalid = -1,
			eEXCEPTION = 0,
			eTRANSACTION = 1,
			eINVITATION = 2,
			eMESSAGE = 3,
		}
		#endregion // Public enumeration constants
	}

	/// <summary>
	/// Represents an XSD simpleType with base <see cref="T:Altova.Types.String"/>.
	/// </summary>
	public class OperationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Uses the same lookup as the other classes, keyed by the OperationType index
				// constant.
				return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_OperationType]);
			}
		}

		#region Constructors and destructors
		public OperationType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		// instantiate nested elements/attributes
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors

		#region Public enumeration constants
		public enum EnumValues : int
		{
			Invalid = -1,
			eI = 0,
			eE = 1,
		}
		#endregion // Public enumeration constants
	}
	#endregion // Simple type classes
}
