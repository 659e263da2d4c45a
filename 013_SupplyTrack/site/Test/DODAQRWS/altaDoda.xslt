<?xml version="1.0" encoding="utf-8"?>
<!-- The DODA's request to DODAQR.WSSENDDODA (WebServiceExternal WSSENTDODA): the altaDoda document in a SOAP envelope -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:soapenv="http://schemas.xmlsoap.org/soap/envelope/">
  <xsl:template match="/">
    <soapenv:Envelope>
      <soapenv:Header />
      <soapenv:Body>
        <WSSENDDODA xmlns="urn:brimelor:MLD.WS.DODAQR"><doc><xsl:copy-of select="*" /></doc></WSSENDDODA>
      </soapenv:Body>
    </soapenv:Envelope>
  </xsl:template>
</xsl:stylesheet>
