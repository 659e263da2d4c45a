<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a bank withdrawal without import/export invoices (MovimientoBLL.SendMail, SupplyTrackWS): NewDataSet/Table
     that the code builds with Account, User, Url (the movement's page) and URLSitioEstilo; one template a culture
     (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Retiro sin facturas de importación o exportación</p>
          <p>Cuenta: <xsl:value-of select="Account" /></p>
          <p>Usuario: <xsl:value-of select="User" /></p>
          <p><a href="{Url}"><xsl:value-of select="Url" /></a></p>
      </div>
      <div culture="en-US">
          <p>Withdrawal without import or export invoices</p>
          <p>Account: <xsl:value-of select="Account" /></p>
          <p>User: <xsl:value-of select="User" /></p>
          <p><a href="{Url}"><xsl:value-of select="Url" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
