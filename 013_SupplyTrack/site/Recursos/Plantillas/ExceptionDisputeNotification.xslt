<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of an exception's dispute (Pop_DisputeException, ExceptionDisputeBLL.SendNotification): NewDataSet/Table, a row
     of the disputed exception (ExceptionTrackBLL.SelectExceptionForDisputeNotification, ExceptionTrack's properties), its
     dates written out and Critico as Sí/No in the recipients' language, and the names the code adds (URLSitio, Action); one
     template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Disputa <xsl:value-of select="IdExceptionDispute" /> de la excepción <xsl:value-of select="IdException" /> (<xsl:value-of select="Action" />)</p>
          <p>Documento: <xsl:value-of select="TipoDocumento" /><xsl:value-of select="DocumentType" /><xsl:text> </xsl:text><xsl:value-of select="IdDocument" /></p>
          <p>Fecha: <xsl:value-of select="Fecha" /></p>
          <p>Crítico: <xsl:value-of select="Critico" /></p>
          <p>Descripción: <xsl:value-of select="Description" /></p>
          <p>Motivo de la disputa: <xsl:value-of select="DisputeReason" /></p>
          <p>Comentario de revisión: <xsl:value-of select="ReviewComment" /></p>
          <p>Estado: <xsl:value-of select="Status" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Dispute <xsl:value-of select="IdExceptionDispute" /> of exception <xsl:value-of select="IdException" /> (<xsl:value-of select="Action" />)</p>
          <p>Document: <xsl:value-of select="TipoDocumento" /><xsl:value-of select="DocumentType" /><xsl:text> </xsl:text><xsl:value-of select="IdDocument" /></p>
          <p>Date: <xsl:value-of select="Fecha" /></p>
          <p>Critical: <xsl:value-of select="Critico" /></p>
          <p>Description: <xsl:value-of select="Description" /></p>
          <p>Dispute reason: <xsl:value-of select="DisputeReason" /></p>
          <p>Review comment: <xsl:value-of select="ReviewComment" /></p>
          <p>Status: <xsl:value-of select="Status" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
