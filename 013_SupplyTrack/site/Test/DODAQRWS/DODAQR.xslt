<?xml version="1.0" encoding="utf-8"?>
<!-- A DODA's request to its stand-in DODAQR.asmx (WebServiceExternal WSSENTDODA, WSUPDATEDODA, WSSTATUSDODA): the document
     (altaDoda, modificarDoda, consultaEstatus) in a SOAP envelope, as the parameter of the method of its kind -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:soapenv="http://schemas.xmlsoap.org/soap/envelope/">
  <xsl:template match="/">
    <xsl:variable name="method">
      <xsl:choose>
        <xsl:when test="modificarDoda">WSUPDATEDODA</xsl:when>
        <xsl:when test="consultaEstatus">WSSTATUSDODA</xsl:when>
        <xsl:otherwise>WSSENDDODA</xsl:otherwise>
      </xsl:choose>
    </xsl:variable>
    <soapenv:Envelope>
      <soapenv:Header />
      <soapenv:Body>
        <xsl:element name="{$method}" namespace="urn:brimelor:MLD.WS.DODAQR">
          <xsl:element name="doc" namespace="urn:brimelor:MLD.WS.DODAQR"><xsl:copy-of select="*" /></xsl:element>
        </xsl:element>
      </soapenv:Body>
    </soapenv:Envelope>
  </xsl:template>
</xsl:stylesheet>
