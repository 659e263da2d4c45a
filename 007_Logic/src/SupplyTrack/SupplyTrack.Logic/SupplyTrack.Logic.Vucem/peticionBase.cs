/*
 * A base request type whose firmaElectronica element is created with each instance and serializes
 * under the respuesta XML namespace.
 */
using System;

namespace SupplyTrack.Objects.VUCEM {
    [Serializable()]

    public class peticionBase {

      [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ventanillaunica.gob.mx/common/ws/oxml/respuesta")]
      public firmaElectronica firmaElectronica=new firmaElectronica();
    }
}
