<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a pedimento whose documentation is incomplete (PedimentoBLL.SendIncompleteDocumentationNotification): the
     NewDataSet/Table the code builds (URLDocumentaryAudit, ImportExportNumber, URLImportExport, User, URLSitio); one template
     a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Pedimento <xsl:value-of select="ImportExportNumber" />: documentación incompleta</p>
          <p>Usuario: <xsl:value-of select="User" /></p>
          <p>Pedimento: <a href="{URLImportExport}"><xsl:value-of select="URLImportExport" /></a></p>
          <p>Auditoría documental: <a href="{URLDocumentaryAudit}"><xsl:value-of select="URLDocumentaryAudit" /></a></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Pedimento <xsl:value-of select="ImportExportNumber" />: incomplete documentation</p>
          <p>User: <xsl:value-of select="User" /></p>
          <p>Pedimento: <a href="{URLImportExport}"><xsl:value-of select="URLImportExport" /></a></p>
          <p>Documentary audit: <a href="{URLDocumentaryAudit}"><xsl:value-of select="URLDocumentaryAudit" /></a></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
