<?xml version="1.0" encoding="utf-8"?>
<!-- An EEI as AES gets it (EEIBLL.GetHTMLView, Pag_SearchEEI's EEI picked): the EEI document WSTransfer stored (root EEI,
     its fields, its PARTIES and EEILINE), each field with its name -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" omit-xml-declaration="yes" />
  <xsl:template match="/EEI">
    <table>
      <xsl:for-each select="@*">
        <tr><td><xsl:value-of select="name()" /></td><td><xsl:value-of select="." /></td></tr>
      </xsl:for-each>
      <xsl:for-each select="*[not(*)]">
        <tr><td><xsl:value-of select="name()" /></td><td><xsl:value-of select="." /></td></tr>
      </xsl:for-each>
    </table>
    <xsl:for-each select="PARTIES|EEILINE">
      <table>
        <tr><th colspan="2"><xsl:value-of select="name()" /></th></tr>
        <xsl:for-each select="*">
          <tr><td><xsl:value-of select="name()" /></td><td><xsl:value-of select="." /></td></tr>
        </xsl:for-each>
      </table>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
