<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a sales invoice (FacturaVentaBLL.EnviarNotificacion: Pag_AddSaleInvoice's send, authorize and reject;
     OldFacturas' and DocumentoTransporte's send of a sale invoice, InvoiceFromKentico; SalesInvoice.asmx through
     FacturaCompraBLL): NewDataSet/Table with GT_ConsultarDatosNotificacionFacturas' row (its Fecha written out in the
     recipients' language), the names the code adds (URLSitio, AccionRealizada) and, from FacturaCompraBLL, the premium
     quote lines (PremiumNode); one template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Factura de venta <xsl:value-of select="NumeroFactura" />: <xsl:value-of select="AccionRealizada" /></p>
          <p>Cliente: <xsl:value-of select="Cliente" /></p>
          <p>Vendedor: <xsl:value-of select="EntidadCompradorVendedor" /></p>
          <p>Fecha: <xsl:value-of select="Fecha" /></p>
          <xsl:for-each select="PremiumNode">
          <p>Cotización <xsl:value-of select="Quote" />, partida <xsl:value-of select="Item" />: <xsl:value-of select="Origin" /> - <xsl:value-of select="Destination" />, premium <xsl:value-of select="Premium" />, costo <xsl:value-of select="Cost" /></p>
          </xsl:for-each>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Sales invoice <xsl:value-of select="NumeroFactura" />: <xsl:value-of select="AccionRealizada" /></p>
          <p>Customer: <xsl:value-of select="Cliente" /></p>
          <p>Seller: <xsl:value-of select="EntidadCompradorVendedor" /></p>
          <p>Date: <xsl:value-of select="Fecha" /></p>
          <xsl:for-each select="PremiumNode">
          <p>Quote <xsl:value-of select="Quote" />, item <xsl:value-of select="Item" />: <xsl:value-of select="Origin" /> - <xsl:value-of select="Destination" />, premium <xsl:value-of select="Premium" />, cost <xsl:value-of select="Cost" /></p>
          </xsl:for-each>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
