<?xml version="1.0" encoding="utf-8"?>
<!-- The carrier selection notice of a closed pre-packing list (Pop_PackagesConfiguration, PrePackingListBLL.SendNotification):
     the Root the code builds (URLSitio, AccionRealizada, PartNumber and EventDate of the list's first release detail, the
     date written out in the recipients' language, DataCarrierSelection its encrypted date); one template a culture
     (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="Root">
      <div culture="es-MX">
          <p>Selección de transportista (<xsl:value-of select="AccionRealizada" />)</p>
          <p>Parte: <xsl:value-of select="PartNumber" /></p>
          <p>Fecha del evento: <xsl:value-of select="EventDate" /></p>
          <p>Clave de selección: <xsl:value-of select="DataCarrierSelection" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Carrier selection (<xsl:value-of select="AccionRealizada" />)</p>
          <p>Part: <xsl:value-of select="PartNumber" /></p>
          <p>Event date: <xsl:value-of select="EventDate" /></p>
          <p>Selection key: <xsl:value-of select="DataCarrierSelection" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
