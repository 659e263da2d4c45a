<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a sales order (OrdenCompraBLL's and FacturaVentaBLL's OV notices: Pag_AddSaleInvoice's new order from
     an invoice, OldFacturas' Generar orden of a sale): NewDataSet/Table with GT_ConsultarDatosNotificacionOrdenes' row (its
     Fecha and FechaEntrega written out in the recipients' language) and the names the code adds (URLSitio, AccionRealizada);
     one template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Orden de venta <xsl:value-of select="NumeroOrden" />: <xsl:value-of select="AccionRealizada" /></p>
          <p>Cliente: <xsl:value-of select="ProveedorCliente_" /></p>
          <p>Vendedor: <xsl:value-of select="EntidadCompradorVendedor" /></p>
          <p>Fecha: <xsl:value-of select="Fecha" />, entrega: <xsl:value-of select="FechaEntrega" /></p>
          <p>Destino: <xsl:value-of select="UbicacionDestino" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Sales order <xsl:value-of select="NumeroOrden" />: <xsl:value-of select="AccionRealizada" /></p>
          <p>Customer: <xsl:value-of select="ProveedorCliente_" /></p>
          <p>Seller: <xsl:value-of select="EntidadCompradorVendedor" /></p>
          <p>Date: <xsl:value-of select="Fecha" />, delivery: <xsl:value-of select="FechaEntrega" /></p>
          <p>Destination: <xsl:value-of select="UbicacionDestino" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
