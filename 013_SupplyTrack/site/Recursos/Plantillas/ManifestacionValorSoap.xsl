<?xml version="1.0" encoding="UTF-8"?>
<!-- A VUCEM value-manifest request (registroManifestacion, consultaManifestacion as NManifestacionValorBLL serializes it)
     in its SOAP 1.1 envelope: headerInfo's Username and Password (else the service's parameters of those names, as
     WebServiceExternalParameterBLL.getXML lists them) become the WS-Security UsernameToken, the rest the body. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
  xmlns:soapenv="http://schemas.xmlsoap.org/soap/envelope/"
  xmlns:wsse="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd">
  <xsl:output method="xml" encoding="UTF-8" />
  <xsl:template match="/*">
    <soapenv:Envelope>
      <soapenv:Header>
        <wsse:Security>
          <wsse:UsernameToken>
            <wsse:Username><xsl:value-of select="*[local-name() = 'headerInfo']/*[local-name() = 'Username'] | Parent/Parameter[@Name = 'Username']/@Value" /></wsse:Username>
            <wsse:Password><xsl:value-of select="*[local-name() = 'headerInfo']/*[local-name() = 'Password'] | Parent/Parameter[@Name = 'Password']/@Value" /></wsse:Password>
          </wsse:UsernameToken>
        </wsse:Security>
      </soapenv:Header>
      <soapenv:Body>
        <xsl:element name="{local-name()}" namespace="{namespace-uri()}">
          <xsl:copy-of select="*[local-name() != 'headerInfo']" />
        </xsl:element>
      </soapenv:Body>
    </soapenv:Envelope>
  </xsl:template>
</xsl:stylesheet>
