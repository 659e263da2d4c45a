<?xml version="1.0" encoding="utf-8"?>
<!-- The mail of a document a web service received (WebServiceClass.SendNotification, Servicios/V2/WebServices/Methods.cs: the
     Empaque, YMSReceptionWS and ExchangeRate services; also where sending a WSTransfer document's mail fails): the service's
     answer as it is (its Result and its Log/LogText lines); parameters Company and Site (the portal's sign-in); one template
     a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:param name="Company" />
  <xsl:param name="Site" />
  <xsl:template match="/">
    <templates>
      <div culture="es-MX">
          <p>Documento recibido por el servicio web (<xsl:value-of select="name(*)" />), compañía <xsl:value-of select="$Company" /></p>
          <xsl:for-each select="//Result"><p>Resultado: <xsl:value-of select="." /></p></xsl:for-each>
          <xsl:for-each select="//LogText[. != '']"><p><xsl:value-of select="." /></p></xsl:for-each>
          <p><a href="{$Site}"><xsl:value-of select="$Site" /></a></p>
      </div>
      <div culture="en-US">
          <p>Document received by the web service (<xsl:value-of select="name(*)" />), company <xsl:value-of select="$Company" /></p>
          <xsl:for-each select="//Result"><p>Result: <xsl:value-of select="." /></p></xsl:for-each>
          <xsl:for-each select="//LogText[. != '']"><p><xsl:value-of select="." /></p></xsl:for-each>
          <p><a href="{$Site}"><xsl:value-of select="$Site" /></a></p>
      </div>
    </templates>
  </xsl:template>
</xsl:stylesheet>
