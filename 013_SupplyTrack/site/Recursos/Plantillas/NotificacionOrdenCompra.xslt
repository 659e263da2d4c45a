<?xml version="1.0" encoding="utf-8"?>
<!-- The update notice of a purchase order received by the web services (UpdateBLL.GetUpdateBody): NewDataSet/Table with the
     Orden's fields, Message and the names the code adds; one template a culture (clsNotificaciones.selectTemplateByCulture).
     Also the order's notice (OldFacturas' Generar orden, OrdenCompraBLL): GT_ConsultarDatosNotificacionOrdenes' row, with
     the action done (AccionRealizada) in the place of Message -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Orden de compra <xsl:value-of select="NumeroOrden" />: <xsl:value-of select="Message" /><xsl:value-of select="AccionRealizada" /></p>
          <p>Proveedor: <xsl:value-of select="ProveedorCliente_" /></p>
          <p>Comprador: <xsl:value-of select="EntidadCompradorVendedor" /></p>
          <p>Destino: <xsl:value-of select="UbicacionDestino" /></p>
          <p>Entidad destino: <xsl:value-of select="EntidadDestino" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Purchase order <xsl:value-of select="NumeroOrden" />: <xsl:value-of select="Message" /><xsl:value-of select="AccionRealizada" /></p>
          <p>Supplier: <xsl:value-of select="ProveedorCliente_" /></p>
          <p>Buyer: <xsl:value-of select="EntidadCompradorVendedor" /></p>
          <p>Destination: <xsl:value-of select="UbicacionDestino" /></p>
          <p>Destination entity: <xsl:value-of select="EntidadDestino" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
