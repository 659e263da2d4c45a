<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a package issue or failed collection (Pag_PackIssues' send): NewDataSet/Table with
     GT_ConsultarDatosNotificacionIssues' supplier (Proveedor, Contacto, Email) and the names the page adds (Item, idInvoice,
     InvoiceNumber, idPart, Description (the grid's cell, HTML encoded: &amp;nbsp; when empty), PartNumber, Supplier, Comments, URLSitio, URLSitioEstilo), one notice
     a part; one
     template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Problema de empaque en la factura <xsl:value-of select="InvoiceNumber" /></p>
          <p>Proveedor: <xsl:value-of select="Proveedor" /></p>
          <p>Contacto: <xsl:value-of select="Contacto" /></p>
          <p>Partida: <xsl:value-of select="Item" /></p>
          <p>Parte: <xsl:value-of select="PartNumber" /> / <xsl:if test="Description != '&amp;nbsp;'"><xsl:value-of select="Description" disable-output-escaping="yes" /></xsl:if></p>
          <p>Comentarios: <xsl:value-of select="Comments" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Package issue on invoice <xsl:value-of select="InvoiceNumber" /></p>
          <p>Supplier: <xsl:value-of select="Proveedor" /></p>
          <p>Contact: <xsl:value-of select="Contacto" /></p>
          <p>Item: <xsl:value-of select="Item" /></p>
          <p>Part: <xsl:value-of select="PartNumber" /> / <xsl:if test="Description != '&amp;nbsp;'"><xsl:value-of select="Description" disable-output-escaping="yes" /></xsl:if></p>
          <p>Comments: <xsl:value-of select="Comments" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
