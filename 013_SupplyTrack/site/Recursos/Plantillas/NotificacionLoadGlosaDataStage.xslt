<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a GLOSA data stage load (PedimentoBLL: its success, Pag_UploadGLOSADataStage's load, and
     SendInvalidRfcGlosaDataStageNotification, a file of another company's RFC): NewDataSet/Table with the user who loaded it
     (User), the load's state (EstadoGlosaDS: Success or Failed) and, on success, the audit page of the file (Url); one
     template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <xsl:choose>
            <xsl:when test="EstadoGlosaDS = 'Success'"><p>Se completó la carga de datos de la glosa.</p></xsl:when>
            <xsl:otherwise><p>Falló la carga de datos de la glosa: el RFC del archivo no es el de la compañía.</p></xsl:otherwise>
          </xsl:choose>
          <p>Usuario: <xsl:value-of select="User" /></p>
          <xsl:if test="Url != ''"><p><a href="{Url}"><xsl:value-of select="Url" /></a></p></xsl:if>
      </div>
      <div culture="en-US">
          <xsl:choose>
            <xsl:when test="EstadoGlosaDS = 'Success'"><p>The GLOSA data load is complete.</p></xsl:when>
            <xsl:otherwise><p>The GLOSA data load failed: the file's RFC is not the company's.</p></xsl:otherwise>
          </xsl:choose>
          <p>User: <xsl:value-of select="User" /></p>
          <xsl:if test="Url != ''"><p><a href="{Url}"><xsl:value-of select="Url" /></a></p></xsl:if>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
