<?xml version="1.0" encoding="utf-8"?>
<!-- The update notice of a transport document received by the web services (UpdateBLL.GetUpdateBody): NewDataSet/Table with the
     DocumentoTransporte's fields, Message and the names the code adds; one template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Documento de transporte <xsl:value-of select="Guia1" />: <xsl:value-of select="Message" /></p>
          <p>Fecha de salida: <xsl:value-of select="FechaSalida_" /></p>
          <p>Hora de salida: <xsl:value-of select="HoraSalida" /></p>
          <p>Guía 1: <xsl:value-of select="NombreGuia1" /></p>
          <p>Guía 2: <xsl:value-of select="NombreGuia2" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Transport document <xsl:value-of select="Guia1" />: <xsl:value-of select="Message" /></p>
          <p>Departure date: <xsl:value-of select="FechaSalida_" /></p>
          <p>Departure time: <xsl:value-of select="HoraSalida" /></p>
          <p>Bill 1: <xsl:value-of select="NombreGuia1" /></p>
          <p>Bill 2: <xsl:value-of select="NombreGuia2" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
