<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a letter of instructions (CartaInstrucciones, EnviarMail): NewDataSet/CartaInstrucciones with
     GT_ConsultarDatosNotificacionCartaInstrucciones' first set, its instructions (the second set) nested as Instrucciones,
     and the names the code adds (URLSitio, AccionRealizada); one template a culture
     (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/CartaInstrucciones">
      <div culture="es-MX">
          <p>Carta de instrucciones <xsl:value-of select="Numero" /> (<xsl:value-of select="AccionRealizada" />)</p>
          <p>Fecha: <xsl:value-of select="translate(substring(FechaHora, 1, 16), 'T', ' ')" /></p>
          <p>Tipo: <xsl:value-of select="Tipo" /></p>
          <p>Ubicación: <xsl:value-of select="Ubicacion" /></p>
          <p>Elaboró: <xsl:value-of select="Elaboro" /></p>
          <xsl:for-each select="Instrucciones">
          <p>Instrucción <xsl:value-of select="Numero" />: <xsl:value-of select="Instruccion" /> (<xsl:value-of select="Estatus" />)</p>
          </xsl:for-each>
          <p>Usuario: <xsl:value-of select="URG_Nombre" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Letter of instructions <xsl:value-of select="Numero" /> (<xsl:value-of select="AccionRealizada" />)</p>
          <p>Date: <xsl:value-of select="translate(substring(FechaHora, 1, 16), 'T', ' ')" /></p>
          <p>Type: <xsl:value-of select="Tipo" /></p>
          <p>Location: <xsl:value-of select="Ubicacion" /></p>
          <p>Prepared by: <xsl:value-of select="Elaboro" /></p>
          <xsl:for-each select="Instrucciones">
          <p>Instruction <xsl:value-of select="Numero" />: <xsl:value-of select="Instruccion" /> (<xsl:value-of select="Estatus" />)</p>
          </xsl:for-each>
          <p>User: <xsl:value-of select="URG_Nombre" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
