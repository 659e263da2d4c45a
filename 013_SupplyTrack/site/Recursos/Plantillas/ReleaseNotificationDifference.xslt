<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a release event whose final confirmation differs (ReleaseBLL.SendMailFinalConfDifference, src/Server/BLL, which
     nothing calls yet): NewDataSet/Table with ST_SelectReleaseNotificationDataFinalConfDifference's release and event (Number,
     Date, ConfirmedDate and FinalConfirmedDate written out by the code, their quantities, User_Email) and URLSitio,
     URLSitioEstilo and Action; one template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Release <xsl:value-of select="Number" />: <xsl:value-of select="Action" /></p>
          <p>Fecha: <xsl:value-of select="Date" />, cantidad: <xsl:value-of select="Quantity" /></p>
          <p>Fecha confirmada: <xsl:value-of select="ConfirmedDate" />, cantidad: <xsl:value-of select="ConfirmedQuantity" /></p>
          <p>Fecha confirmada final: <xsl:value-of select="FinalConfirmedDate" />, cantidad: <xsl:value-of select="FinalConfirmedQuantity" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Release <xsl:value-of select="Number" />: <xsl:value-of select="Action" /></p>
          <p>Date: <xsl:value-of select="Date" />, quantity: <xsl:value-of select="Quantity" /></p>
          <p>Confirmed date: <xsl:value-of select="ConfirmedDate" />, quantity: <xsl:value-of select="ConfirmedQuantity" /></p>
          <p>Final confirmed date: <xsl:value-of select="FinalConfirmedDate" />, quantity: <xsl:value-of select="FinalConfirmedQuantity" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
