<?xml version="1.0" encoding="UTF-8"?>
<!-- The COVE's original string (cadena original, EnvelopeCOVEBLL.CreateOriginalStringRecibirCoveServicio): the values of
     the request's comprobante in document order, each after a "|", the string closed by "||"; the signature's own
     element (firmaElectronica) is left out. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text" encoding="UTF-8" />
  <xsl:template match="/">
    <xsl:text>|</xsl:text>
    <xsl:for-each select="//text()[normalize-space() != ''][not(ancestor::*[local-name() = 'firmaElectronica'])]">
      <xsl:text>|</xsl:text><xsl:value-of select="normalize-space()" />
    </xsl:for-each>
    <xsl:text>||</xsl:text>
  </xsl:template>
</xsl:stylesheet>
