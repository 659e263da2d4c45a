<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a purchase or service invoice authorized (the e-Hub FacturaCompraBLL.Authorize, not automatic:
     SendNotificationAutorized, through FacturaCompraBLL.EnviarNotificacion): NewDataSet/Table with
     GT_ConsultarDatosNotificacionFacturas' row (its Fecha written out in the recipients' language), the names the code adds
     (URLSitio, AccionRealizada) and the invoice's premium quote lines (PremiumNode); one template a culture
     (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Factura de compra <xsl:value-of select="NumeroFactura" />: <xsl:value-of select="AccionRealizada" /></p>
          <p>Proveedor: <xsl:value-of select="ProveedorCliente_" /></p>
          <p>Comprador: <xsl:value-of select="EntidadCompradorVendedor" /></p>
          <p>Fecha: <xsl:value-of select="Fecha" /></p>
          <xsl:for-each select="PremiumNode">
          <p>Cotización <xsl:value-of select="Quote" />, partida <xsl:value-of select="Item" />: <xsl:value-of select="Origin" /> - <xsl:value-of select="Destination" /> (<xsl:value-of select="Route" />), <xsl:value-of select="Supplier" />, <xsl:value-of select="Equipment" />, premium <xsl:value-of select="Premium" />, costo <xsl:value-of select="Cost" /></p>
          </xsl:for-each>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Purchase invoice <xsl:value-of select="NumeroFactura" />: <xsl:value-of select="AccionRealizada" /></p>
          <p>Supplier: <xsl:value-of select="ProveedorCliente_" /></p>
          <p>Buyer: <xsl:value-of select="EntidadCompradorVendedor" /></p>
          <p>Date: <xsl:value-of select="Fecha" /></p>
          <xsl:for-each select="PremiumNode">
          <p>Quote <xsl:value-of select="Quote" />, item <xsl:value-of select="Item" />: <xsl:value-of select="Origin" /> - <xsl:value-of select="Destination" /> (<xsl:value-of select="Route" />), <xsl:value-of select="Supplier" />, <xsl:value-of select="Equipment" />, premium <xsl:value-of select="Premium" />, cost <xsl:value-of select="Cost" /></p>
          </xsl:for-each>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
