<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a transport document's packing lists (PackingList.EnviarMail): NewDataSet/Table with
     GT_ConsultarDatosNotificacionPackingList's document (Guia1, FechaSalida, the acting user URG_Nombre), its equipment
     nested (Equipos: PackingListNumber, NumeroEquipo) and the names the code adds (URLSitio); one template a culture
     (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Lista de empaque del documento de transporte <xsl:value-of select="Guia1" /></p>
          <p>Fecha de salida: <xsl:value-of select="substring(FechaSalida, 1, 10)" /></p>
          <p>Usuario: <xsl:value-of select="URG_Nombre" /></p>
          <xsl:for-each select="Equipos">
          <p>Lista de empaque <xsl:value-of select="PackingListNumber" />, equipo <xsl:value-of select="NumeroEquipo" /></p>
          </xsl:for-each>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Packing list of transport document <xsl:value-of select="Guia1" /></p>
          <p>Departure date: <xsl:value-of select="substring(FechaSalida, 1, 10)" /></p>
          <p>User: <xsl:value-of select="URG_Nombre" /></p>
          <xsl:for-each select="Equipos">
          <p>Packing list <xsl:value-of select="PackingListNumber" />, equipment <xsl:value-of select="NumeroEquipo" /></p>
          </xsl:for-each>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
