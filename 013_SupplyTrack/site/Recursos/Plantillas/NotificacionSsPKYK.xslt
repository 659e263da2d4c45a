<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a 6sPKYK exception (SsPKYKProcessBLL.EnviarNotificacion: Pop_6sPKYK's invite, close and feedback):
     NewDataSet/Table that the code builds: TipoInvitacion (Involved, Close, Feedback), IdException, TypeDoc, NumberDoc,
     URLUpdateML, URLSitio, URLSitioEstilo and, for Involved, TextException (the cause and part) and URLException; one
     template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Excepción 6sPKYK <xsl:value-of select="IdException" /> (<xsl:value-of select="TipoInvitacion" />)</p>
          <p>Documento: <xsl:value-of select="TypeDoc" /> <xsl:text> </xsl:text><xsl:value-of select="NumberDoc[1]" /></p>
          <xsl:if test="TextException"><p>Causa: <xsl:value-of select="TextException" /></p></xsl:if>
          <xsl:if test="URLException"><p><a href="{URLException}"><xsl:value-of select="URLException" /></a></p></xsl:if>
          <p>Actualizar: <a href="{URLUpdateML}"><xsl:value-of select="URLUpdateML" /></a></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>6sPKYK exception <xsl:value-of select="IdException" /> (<xsl:value-of select="TipoInvitacion" />)</p>
          <p>Document: <xsl:value-of select="TypeDoc" /> <xsl:text> </xsl:text><xsl:value-of select="NumberDoc[1]" /></p>
          <xsl:if test="TextException"><p>Cause: <xsl:value-of select="TextException" /></p></xsl:if>
          <xsl:if test="URLException"><p><a href="{URLException}"><xsl:value-of select="URLException" /></a></p></xsl:if>
          <p>Update: <a href="{URLUpdateML}"><xsl:value-of select="URLUpdateML" /></a></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
