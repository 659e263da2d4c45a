<?xml version="1.0" encoding="utf-8"?>
<!-- A document to the customs broker's system (SISWebService, SISWebServiceRemesa): the document in a SOAP envelope -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:soapenv="http://schemas.xmlsoap.org/soap/envelope/">
  <xsl:template match="/">
    <soapenv:Envelope><soapenv:Body><xsl:copy-of select="*" /></soapenv:Body></soapenv:Envelope>
  </xsl:template>
</xsl:stylesheet>
