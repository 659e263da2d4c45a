<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a service invoice line's exception, a debit note to make (Pop_AddInvoiceDetailOrderService.sendNotification):
     the page transforms NewDataSet/Table (URLSitio) with its parameters (Number, IdInvoice, Cause, Causative, Comments, Site)
     and sends the content of PlantillaEs or PlantillaEn, as its language (the setting Culture) starts -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:param name="Site" />
  <xsl:param name="SiteStyle" />
  <xsl:param name="Number" />
  <xsl:param name="IdInvoice" />
  <xsl:param name="Cause" />
  <xsl:param name="Causative" />
  <xsl:param name="Comments" />
  <xsl:template match="/">
    <templates>
      <PlantillaEs>
          <p>Generar nota de débito a la siguiente factura: <xsl:value-of select="$Number" /> (<xsl:value-of select="$IdInvoice" />)</p>
          <p>Causa: <xsl:value-of select="$Cause" /></p>
          <p>Causante: <xsl:value-of select="$Causative" /></p>
          <p>Comentarios: <xsl:value-of select="$Comments" /></p>
          <p><a href="{$SiteStyle}"><xsl:value-of select="$SiteStyle" /></a></p>
      </PlantillaEs>
      <PlantillaEn>
          <p>Generate a debit note to the next invoice: <xsl:value-of select="$Number" /> (<xsl:value-of select="$IdInvoice" />)</p>
          <p>Cause: <xsl:value-of select="$Cause" /></p>
          <p>Causative: <xsl:value-of select="$Causative" /></p>
          <p>Comments: <xsl:value-of select="$Comments" /></p>
          <p><a href="{$SiteStyle}"><xsl:value-of select="$SiteStyle" /></a></p>
      </PlantillaEn>
    </templates>
  </xsl:template>
</xsl:stylesheet>
