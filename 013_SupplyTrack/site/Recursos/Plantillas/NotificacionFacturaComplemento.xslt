<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a complement invoice made from a prepedimento's lines (Pop_ComplementoPrePedimento's apply,
     ComplementoPrepedimentoBLL.SendNotification): NewDataSet/Table with GT_ConsultarDatosNotificacionFacturas' row of the
     invoice (its Fecha written out in the recipients' language) and the names the code adds (URLSitio, Action, the
     complement's NumComplemento and IdComplemento); one template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Factura de compra <xsl:value-of select="NumeroFactura" />: factura complementaria <xsl:value-of select="NumComplemento" /> (<xsl:value-of select="Action" />)</p>
          <p>Proveedor: <xsl:value-of select="ProveedorCliente_" /></p>
          <p>Comprador: <xsl:value-of select="EntidadCompradorVendedor" /></p>
          <p>Fecha: <xsl:value-of select="Fecha" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Purchase invoice <xsl:value-of select="NumeroFactura" />: complement invoice <xsl:value-of select="NumComplemento" /> (<xsl:value-of select="Action" />)</p>
          <p>Supplier: <xsl:value-of select="ProveedorCliente_" /></p>
          <p>Buyer: <xsl:value-of select="EntidadCompradorVendedor" /></p>
          <p>Date: <xsl:value-of select="Fecha" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
