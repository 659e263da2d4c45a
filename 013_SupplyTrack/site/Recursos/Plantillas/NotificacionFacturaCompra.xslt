<?xml version="1.0" encoding="utf-8"?>
<!-- The update notice of a purchase invoice received by the web services (UpdateBLL.GetUpdateBody): NewDataSet/Table with the
     Factura's fields, Message and the names the code adds; one template a culture (clsNotificaciones.selectTemplateByCulture).
     Also the invoice's notice (OldFacturas' Aplicar): GT_ConsultarDatosNotificacionFacturas' row, its Fecha written out in
     the recipients' language in the place of FechaFactura_ -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Factura de compra <xsl:value-of select="NumeroFactura" />: <xsl:value-of select="Message" /></p>
          <p>Proveedor: <xsl:value-of select="ProveedorCliente_" /></p>
          <p>Comprador: <xsl:value-of select="EntidadCompradorVendedor" /></p>
          <p>Fecha: <xsl:value-of select="FechaFactura_" /><xsl:value-of select="Fecha" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Purchase invoice <xsl:value-of select="NumeroFactura" />: <xsl:value-of select="Message" /></p>
          <p>Supplier: <xsl:value-of select="ProveedorCliente_" /></p>
          <p>Buyer: <xsl:value-of select="EntidadCompradorVendedor" /></p>
          <p>Date: <xsl:value-of select="FechaFactura_" /><xsl:value-of select="Fecha" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
