<?xml version="1.0" encoding="utf-8"?>
<!-- The mail of a document received by the web services (Methods.SendNotificationWS): the document with the TransactionType,
     DateTransfer, Result and Error/ErrorText that the code adds to it; parameter Company -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" />
  <xsl:param name="Company" />
  <xsl:template match="/">
    <html>
      <body>
        <p><xsl:value-of select="*/TransactionType" /> - <xsl:value-of select="*/DateTransfer" /> (<xsl:value-of select="$Company" />)</p>
        <p><xsl:value-of select="//Result" /></p>
        <xsl:for-each select="*/Error[ErrorText != '']">
          <p><xsl:value-of select="ErrorText" /></p>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
