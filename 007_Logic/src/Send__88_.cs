using System; 
using System.Xml.Serialization;
using System.Xml;

[XmlRoot(ElementName = "Envelope", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
public class EnvelopeNAD
{        
    [XmlElement(ElementName = "Header")]
    public HeaderNAD Header;
    [XmlElement(ElementName = "Body")]
    public BodyNAD Body;
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
public class HeaderNAD
{
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/")]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/", IsNullable = false)]
public class BodyNAD
{

    private BodyFilePedimentoElectronico filePedimentoElectronicoField;

    private BodyGetValidaIntegracion getValidaIntegracionField;

    public BodyFilePedimentoElectronico FilePedimentoElectronico
    {
        get
        {
            return this.filePedimentoElectronicoField;
        }
        set
        {
            this.filePedimentoElectronicoField = value;
        }
    }

    public BodyGetValidaIntegracion GetValidaIntegracion
    {
        get
        {
            return this.getValidaIntegracionField;
        }
        set
        {
            this.getValidaIntegracionField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/")]
public class BodyFilePedimentoElectronico
{

    private string userNameField;

    private string claveField;

    private string patenteField;

    private byte[] pedimendoElectronicoField;

    private string cuentaGlobalWebField;

    private string filenameField;

    private int chkSinImpuestosField;

    public string UserName
    {
        get
        {
            return this.userNameField;
        }
        set
        {
            this.userNameField = value;
        }
    }

    public string Clave
    {
        get
        {
            return this.claveField;
        }
        set
        {
            this.claveField = value;
        }
    }

    public string Patente
    {
        get
        {
            return this.patenteField;
        }
        set
        {
            this.patenteField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
    public byte[] PedimendoElectronico
    {
        get
        {
            return this.pedimendoElectronicoField;
        }
        set
        {
            this.pedimendoElectronicoField = value;
        }
    }

    public string CuentaGlobalWeb
    {
        get
        {
            return this.cuentaGlobalWebField;
        }
        set
        {
            this.cuentaGlobalWebField = value;
        }
    }

    public string Filename
    {
        get
        {
            return this.filenameField;
        }
        set
        {
            this.filenameField = value;
        }
    }

    public int chkSinImpuestos
    {
        get
        {
            return this.chkSinImpuestosField;
        }
        set
        {
            this.chkSinImpuestosField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/")]
public class BodyGetValidaIntegracion
{

    private string iDTransaccionField;

    public string IDTransaccion
    {
        get
        {
            return this.iDTransaccionField;
        }
        set
        {
            this.iDTransaccionField = value;
        }
    }
}
