<?xml version="1.0" encoding="utf-8"?>
<!-- The mail of a massive update (CustomQueryBLL.MassiveUpdateNotification): NewDataSet/Table with TablesUpdated, URLSitio and URLSitioEstilo -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" />
  <xsl:template match="/">
    <xsl:for-each select="NewDataSet/Table">
      <html>
        <body>
          <p>Tablas actualizadas / Tables updated: <xsl:value-of select="TablesUpdated" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
        </body>
      </html>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
