<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of an invoice loaded with an expense account that is not valid (FacturaBLL.InvalidExpenseAccountException):
     NewDataSet/Table with GT_ConsultarDatosNotificacionFacturas' row and the names the code adds (URLSitio, UserName,
     AccionRealizada); one template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p><xsl:value-of select="UserName" /> ha cargado la factura <xsl:value-of select="NumeroFactura" /> (<xsl:value-of select="AccionRealizada" />)</p>
          <p>Proveedor: <xsl:value-of select="Proveedor" /></p>
          <p>Cliente: <xsl:value-of select="Cliente" /></p>
          <p>Compañía: <xsl:value-of select="EntidadCompradorVendedor" /></p>
          <p>Fecha: <xsl:value-of select="Fecha" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p><xsl:value-of select="UserName" /> has loaded invoice <xsl:value-of select="NumeroFactura" /> (<xsl:value-of select="AccionRealizada" />)</p>
          <p>Supplier: <xsl:value-of select="Proveedor" /></p>
          <p>Customer: <xsl:value-of select="Cliente" /></p>
          <p>Company: <xsl:value-of select="EntidadCompradorVendedor" /></p>
          <p>Date: <xsl:value-of select="Fecha" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
