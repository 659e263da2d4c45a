<?xml version="1.0" encoding="utf-8"?>
<!-- A purchase or sales order's licence request to the outside service Web.config's LicenseWebService names (WebServiceExternal
     LicenseWebService's XsltDataPath, OrdenCompraBLL / OrdenVentaBLL.GetLicenses): the order (OrdenCompra, OrdenVenta as
     XmlSerializer writes it, its lines in ArrayOfOrdenDetalle) as its number, date, parties and lines -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" encoding="utf-8" omit-xml-declaration="yes" />
  <xsl:template match="/*">
    <LicenseRequest orderType="{local-name()}">
      <orderNumber><xsl:value-of select="NumeroOrden" /></orderNumber>
      <orderDate><xsl:value-of select="FechaCreacion" /></orderDate>
      <supplier><xsl:value-of select="Proveedor" /></supplier>
      <customer><xsl:value-of select="Cliente" /></customer>
      <incotermCode><xsl:value-of select="Incoterm" /></incotermCode>
      <currency><xsl:value-of select="Moneda" /></currency>
      <xsl:for-each select="ArrayOfOrdenDetalle/OrdenDetalle">
        <lineRequest>
          <lineNumber><xsl:value-of select="Item" /></lineNumber>
          <partId><xsl:value-of select="NumeroParte" /></partId>
          <description><xsl:value-of select="Descripcion" /></description>
          <quantity><xsl:value-of select="CantidadOrden" /></quantity>
          <unit><xsl:value-of select="UMC" /></unit>
          <price><xsl:value-of select="PrecioUnitario" /></price>
        </lineRequest>
      </xsl:for-each>
    </LicenseRequest>
  </xsl:template>
</xsl:stylesheet>
