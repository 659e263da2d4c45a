<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a pedimento layout's load (Pag_UploadPedimentoFromLayout, Pag_GenericLayout: PedimentoBLL.
     SendSuccessLayoutLoadNotification / SendErrorLayoutLoadNotification): the NewDataSet/Table the code builds, a Pedimento
     (Number, Url) for each pedimento the load made, User and EstadoLayout (Success, Failed); one template a culture
     (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Carga de layout: <xsl:choose><xsl:when test="EstadoLayout = 'Success'">terminada</xsl:when><xsl:otherwise>fallida</xsl:otherwise></xsl:choose></p>
          <p>Usuario: <xsl:value-of select="User" /></p>
          <xsl:for-each select="Pedimento">
          <p>Pedimento: <a href="{Url}"><xsl:value-of select="Number" /></a></p>
          </xsl:for-each>
      </div>
      <div culture="en-US">
          <p>Layout load: <xsl:choose><xsl:when test="EstadoLayout = 'Success'">complete</xsl:when><xsl:otherwise>failed</xsl:otherwise></xsl:choose></p>
          <p>User: <xsl:value-of select="User" /></p>
          <xsl:for-each select="Pedimento">
          <p>Pedimento: <a href="{Url}"><xsl:value-of select="Number" /></a></p>
          </xsl:for-each>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
