<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a prepedimento (Prepedimento's authorize and its other notices, ObservacionesNoAutorizado's rejection):
     NewDataSet/Table with GT_ConsultarDatosNotificacionPrepedimento's row (Referencia, NumeroPedimento, FechaPago, the acting
     user URG_Nombre) and the names the code adds (URLSitio, AccionRealizada); one template a culture
     (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Prepedimento <xsl:value-of select="NumeroPedimento" />: <xsl:value-of select="AccionRealizada" /></p>
          <p>Referencia: <xsl:value-of select="Referencia" /></p>
          <p>Fecha de pago: <xsl:value-of select="substring(FechaPago, 1, 10)" /></p>
          <p>Usuario: <xsl:value-of select="URG_Nombre" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Prepedimento <xsl:value-of select="NumeroPedimento" />: <xsl:value-of select="AccionRealizada" /></p>
          <p>Reference: <xsl:value-of select="Referencia" /></p>
          <p>Payment date: <xsl:value-of select="substring(FechaPago, 1, 10)" /></p>
          <p>User: <xsl:value-of select="URG_Nombre" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
