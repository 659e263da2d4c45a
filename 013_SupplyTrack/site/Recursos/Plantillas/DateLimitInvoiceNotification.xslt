<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a purchase invoice dated in a closed fiscal year (Pag_AddPurchaseInvoice's save, FacturaCompraBLL.
     SendNotificationFacturaFechaLimite): NewDataSet/Table with GT_ConsultarDatosNotificacionFacturas' row, its Fecha written
     out in the recipients' language, and the names the code adds (URLSitio, Action); one template a culture
     (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Factura <xsl:value-of select="NumeroFactura" /> (<xsl:value-of select="Action" />): su fecha pasa el límite del año fiscal</p>
          <p>Fecha: <xsl:value-of select="Fecha" /></p>
          <p>Proveedor: <xsl:value-of select="Proveedor" /></p>
          <p>Cliente: <xsl:value-of select="Cliente" /></p>
          <p>Compañía: <xsl:value-of select="EntidadCompradorVendedor" /></p>
          <p>Usuario: <xsl:value-of select="URG_Nombre" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Invoice <xsl:value-of select="NumeroFactura" /> (<xsl:value-of select="Action" />): its date is past the fiscal year's limit</p>
          <p>Date: <xsl:value-of select="Fecha" /></p>
          <p>Supplier: <xsl:value-of select="Proveedor" /></p>
          <p>Customer: <xsl:value-of select="Cliente" /></p>
          <p>Company: <xsl:value-of select="EntidadCompradorVendedor" /></p>
          <p>User: <xsl:value-of select="URG_Nombre" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
