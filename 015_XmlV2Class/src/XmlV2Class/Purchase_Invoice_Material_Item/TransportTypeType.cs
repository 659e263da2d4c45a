namespace XmlV2Class.Purchase_Invoice_Material_Item
{
    using System;
    using System.Collections;
    using System.Xml;
    using Altova.Types;
    using Altova.Xml;

    public class TransportTypeType : Altova.Xml.TypeBase
    {
        #region Static informational methods
        public new static Altova.Xml.Meta.ComplexType StaticInfo 
        {
            get { 
                return new Altova.Xml.Meta.ComplexType(@Purchase_Invoice_Material_Item_TypeInfo.binder.Types[@Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_TransportTypeType]);
            }
        }
        #endregion // Static informational methods

        #region Constructors
        public TransportTypeType(XmlNode init) : base(init)
        {
            instantiateMembers();
        }
        #endregion // Constructors

        private void instantiateMembers()
        {
        }

        /// <summary>
        /// Represents the enumeration values specified in the schema.
        /// </summary>
        public enum EnumValues
        {
            /// <summary>
            /// Represents the schema value AIR.
            /// </summary>
            eAIR,
            /// <summary>
            /// Represents the schema value SEA.
            /// </summary>
            eSEA,
            /// <summary>
            /// Represents the schema value TRUCK.
            /// </summary>
            eTRUCK,
            /// <summary>
            /// Represents the schema value RAILROADER.
            /// </summary>
            eRAILROADER,
            /// <summary>
            /// Represents the schema value RAILROADER OF DOUBLE RAMMER.
            /// </summary>
            eRAILROADER_OF_DOUBLE_RAMMER,
            /// <summary>
            /// Represents the schema value OTHERS.
            /// </summary>
            eOTHERS,
            /// <summary>
            /// Represents the schema value MAIL.
            /// </summary>
            eMAIL,
            /// <summary>
            /// Represents the schema value MULTIMODAL.
            /// </summary>
            eMULTIMODAL,
            /// <summary>
            /// Represents the schema value WAGON/RAILROADER.
            /// </summary>
            eWAGON__RAILROADER,
            /// <summary>
            /// Represents the schema value PIPE.
            /// </summary>
            ePIPE,
            /// <summary>
            /// Represents the schema value CABLES.
            /// </summary>
            eCABLES,
            /// <summary>
            /// Represents the schema value PIPELINES.
            /// </summary>
            ePIPELINES,
            /// <summary>
            /// Represents the schema value UNDECLARED.
            /// </summary>
            eUNDECLARED,
            /// <summary>
            /// Returned by the 'EnumerationValue' property when the value isn't one of the enumerated values.
            /// </summary>
            Invalid = -1
        }

        /// <summary>
        /// Gets or sets the enumeration value of the node. 'EnumValues.Invalid' is returned if the node's value isn't one of the enumerated values.
        /// </summary>
        public TransportTypeType.EnumValues EnumerationValue
        {
            get
            {
                Altova.TypeInfo.MemberInfo memberInfo = @Purchase_Invoice_Material_Item_TypeInfo.binder.Members[@Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
                return (TransportTypeType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(memberInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo), 1, 13);
            }
            set
            {
                Altova.TypeInfo.MemberInfo memberInfo = @Purchase_Invoice_Material_Item_TypeInfo.binder.Members[@Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
                if ((value >= 0) && (((int)value) < 13))
                    Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int) value + 1].stringValue);
                else
                    throw new IndexOutOfRangeException();
            }
        }

        public string Value
        {	
            get
            {
                Altova.TypeInfo.MemberInfo memberInfo = @Purchase_Invoice_Material_Item_TypeInfo.binder.Members[@Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
                return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
            }
            set
            {
                Altova.TypeInfo.MemberInfo memberInfo = @Purchase_Invoice_Material_Item_TypeInfo.binder.Members[@Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
                Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
            }	
        }

        public void SetXsiType()
        {
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TransportType", ""));
        }
        #region Helper class for collection accessors
        internal class Enumerator : Altova.Xml.EnumeratorBase
        {
            public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
            public override object Current { get { return new @TransportTypeType((System.Xml.XmlNode)InnerCurrent);}}
        }
        #endregion
    } // TransportTypeType
} // Purchase_Invoice_Material_Item
