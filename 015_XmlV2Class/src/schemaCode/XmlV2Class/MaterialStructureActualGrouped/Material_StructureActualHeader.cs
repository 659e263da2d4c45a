/*
 * Wraps one XmlNode as a typed view over five attributes of a header node, each read and written
 * in place on that node. The constructor passes the node to the base type and then builds every
 * accessor with this object as owner and its MemberInfo from the shared binder. Values are
 * converted on each read and written back on each set, with nothing cached. The nested Enumerator
 * turns a sequence of raw nodes into Material_StructureActualHeader wrappers.
 */
using System;
using System.Collections;
using System.Xml;

namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class Material_StructureActualHeader : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Assigned by instantiateMembers during construction; every accessor reaches the node
		/// through this object as owner.
		/// </summary>
		public Material_StructureActualHeader.MemberAttribute_SalesOrderNumber SalesOrderNumber;
		public Material_StructureActualHeader.MemberAttribute_LineNumber LineNumber;
		public Material_StructureActualHeader.MemberAttribute_REV REV;
		public Material_StructureActualHeader.MemberAttribute_ModelNumber ModelNumber;
		public Material_StructureActualHeader.MemberAttribute_FlexField1 FlexField1;

		/// <summary>
		/// Returns a new ComplexType descriptor built from the binder's type table on every read,
		/// without needing an instance.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				  return new Altova.Xml.Meta.ComplexType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_Material_StructureActualHeader]);
			}
		}

		/// <summary>
		/// The base call stores the node before instantiateMembers runs, which the accessors need
		/// because they read owner.Node on each access.
		/// </summary>
		public Material_StructureActualHeader(System.Xml.XmlNode init) : base(init)
		{
			 instantiateMembers();
		}

		/// <summary>
		/// Each accessor is bound to the MemberInfo at its own index in binder.Members; that index
		/// alone decides which attribute it touches.
		/// </summary>
		private void instantiateMembers() {
			  SalesOrderNumber = new Material_StructureActualHeader.MemberAttribute_SalesOrderNumber(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_Material_StructureActualHeader_altova_SalesOrderNumber]);
			  LineNumber = new Material_StructureActualHeader.MemberAttribute_LineNumber(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_Material_StructureActualHeader_altova_LineNumber]);
			  REV = new Material_StructureActualHeader.MemberAttribute_REV(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_Material_StructureActualHeader_altova_REV]);
			  ModelNumber = new Material_StructureActualHeader.MemberAttribute_ModelNumber(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_Material_StructureActualHeader_altova_ModelNumber]);
			  FlexField1 = new Material_StructureActualHeader.MemberAttribute_FlexField1(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_Material_StructureActualHeader_altova_FlexField1]);
		}

        /// <summary>
        /// Marks the node with xsi:type Material_StructureActualHeader in the XML Schema instance
        /// namespace, using an empty namespace for the type name.
        /// </summary>
        public void SetXsiType()
        {
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Material_StructureActualHeader", ""));
        }
		/// <summary>
		/// Each read of Current wraps the inner node in a new Material_StructureActualHeader, so
		/// the wrappers from two reads are distinct objects over one node.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current {
				get {
					return new Material_StructureActualHeader((XmlNode)InnerCurrent);
				}
			}
		}

		// Attribute SalesOrderNumber 
		public class MemberAttribute_SalesOrderNumber  {
			/// <summary>
			/// Holding the owner instead of the node means the accessor always follows the owner's
			/// current node.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_SalesOrderNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				 this.owner = owner;
				 this.info = info;
			}

			// Read the value of the attribute as string
			public System.String Value {
				get {
					// SalesOrderNumber is located and converted to string using the same info, and
					// the setter writes directly into the XML tree.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Check if the attribute exists
			public bool Exists()
			{
				// Checks presence through GetAttribute without converting the value.
				return (owner.GetAttribute(info) != null);
			}

			// Removes the attribute. 
			public void Remove()
			{
				// Deletes the attribute from the owner's node; a later Exists call checks the node
				// again.
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					 // Returns a new schema descriptor for this attribute on each read; it does
					 // not reflect the current value.
					 return new Altova.Xml.Meta.Attribute(info);
				}
			}


		}


		// Attribute LineNumber 
		public class MemberAttribute_LineNumber  {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_LineNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				 this.owner = owner;
				 this.info = info;
			}

			// Read the value of the attribute as System.Decimal
			public System.Decimal Value {
				get {
					// LineNumber is read as System.Decimal through CastToDecimal, not as an
					// integer type.
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Check if the attribute exists
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			// Removes the attribute. 
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					 return new Altova.Xml.Meta.Attribute(info);
				}
			}


		}


		// Attribute REV 
		public class MemberAttribute_REV  {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_REV(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				 this.owner = owner;
				 this.info = info;
			}

			// Read the value of the attribute as string
			public System.String Value {
				get {
					// REV is kept as string and is converted only by CastToString.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Check if the attribute exists
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			// Removes the attribute. 
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					 return new Altova.Xml.Meta.Attribute(info);
				}
			}


		}


		// Attribute ModelNumber 
		public class MemberAttribute_ModelNumber  {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ModelNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				 this.owner = owner;
				 this.info = info;
			}

			// Read the value of the attribute as string
			public System.String Value {
				get {
					// ModelNumber follows the same string read and write path, with its own
					// MemberInfo.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Check if the attribute exists
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			// Removes the attribute. 
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					 return new Altova.Xml.Meta.Attribute(info);
				}
			}


		}


		// Attribute FlexField1 
		public class MemberAttribute_FlexField1  {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_FlexField1(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				 this.owner = owner;
				 this.info = info;
			}

			// Read the value of the attribute as string
			public System.String Value {
				get {
					// FlexField1 is read as a string, like the other text attributes of this
					// header.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Check if the attribute exists
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			// Removes the attribute. 
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					 return new Altova.Xml.Meta.Attribute(info);
				}
			}


		}



	}
}
