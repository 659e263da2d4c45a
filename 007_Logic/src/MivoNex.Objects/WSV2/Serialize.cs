/*
 * Gives a class XML round-tripping through XmlSerializer. One save overload serializes any object
 * into an XmlDocument in memory, the other writes the current instance's runtime type to a file
 * path. load deserializes a document into a new instance, then copies its public property values
 * onto this instance.
 */
namespace SupplyTrack.Objects.WSV2{
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;
public class Serialize{

    public XmlDocument save(Object filename) {

        XmlDocument xmlDoc=null;

        XmlSerializer ser= new XmlSerializer(filename.GetType());
        using (MemoryStream memStm = new MemoryStream())
        {
            ser.Serialize(memStm, filename);
            // Rewinds the stream after writing; otherwise the reader would start at the end and
            // Load would find no content.
            memStm.Position = 0;

            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true;

            using (var stream = XmlReader.Create(memStm, settings))
            {
                xmlDoc = new XmlDocument();
                xmlDoc.Load(stream);
            }
        }
        return xmlDoc;
    }

    public void save(String filename)
    {
        StreamWriter st= new StreamWriter(filename);
        XmlSerializer ser = new XmlSerializer(this.GetType());

        ser.Serialize(st, this);
        st.Close();
    }

    
    public bool load(XmlDocument filename)
    {
        bool fnc_result = false;

        XmlTextReader st= new XmlTextReader(new StringReader(filename.OuterXml));
        // Setting XmlResolver to null stops external resources referenced by the XML from being
        // resolved.
        st.XmlResolver = null;
        XmlSerializer ser = new XmlSerializer(this.GetType());

        // Returns false without changing this instance when the root element does not match the
        // serializer's type.
        if (ser.CanDeserialize(st))
        {
            Object tmp;
            tmp = ser.Deserialize(st);

            Type _this = this.GetType();
            PropertyInfo[] propsInfo = _this.GetProperties();
            foreach(PropertyInfo prop in propsInfo)
                prop.SetValue(this, prop.GetValue(tmp, null), null);
            
            fnc_result = true;
        }

        st.Close();

        return fnc_result;
    }


}
}
