<?xml version="1.0" encoding="utf-8"?>
<!-- The price difference (audit) notice of a purchase invoice (Pag_AddPurchaseInvoice's save, FacturaCompraBLL.SendNotification
     with the module): NewDataSet/Table with GT_ConsultarDatosNotificacionFacturas' row, its Fecha written out in the
     recipients' language, and the names the code adds (CompanyName, URLSitio, IdException when a line has one); one
     template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Factura <xsl:value-of select="NumeroFactura" />: diferencias de precio por auditar</p>
          <p>Fecha: <xsl:value-of select="Fecha" /></p>
          <p>Proveedor: <xsl:value-of select="Proveedor" /></p>
          <p>Cliente: <xsl:value-of select="Cliente" /></p>
          <p>Compañía: <xsl:value-of select="CompanyName" /></p>
          <xsl:if test="IdException"><p>Excepción: <xsl:value-of select="IdException" /></p></xsl:if>
          <p>Usuario: <xsl:value-of select="URG_Nombre" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Invoice <xsl:value-of select="NumeroFactura" />: price differences to audit</p>
          <p>Date: <xsl:value-of select="Fecha" /></p>
          <p>Supplier: <xsl:value-of select="Proveedor" /></p>
          <p>Customer: <xsl:value-of select="Cliente" /></p>
          <p>Company: <xsl:value-of select="CompanyName" /></p>
          <xsl:if test="IdException"><p>Exception: <xsl:value-of select="IdException" /></p></xsl:if>
          <p>User: <xsl:value-of select="URG_Nombre" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
