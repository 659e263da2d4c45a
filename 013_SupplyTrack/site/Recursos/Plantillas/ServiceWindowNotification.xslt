<?xml version="1.0" encoding="utf-8"?>
<!-- The mail of a service window (ServiceWindowBLL.SendMail, obsolete: the window's notice goes to the inbox through
     SendNotificationsMail, and nothing calls SendMail): Root that the code builds with StartDate and EndDate written out in the
     recipients' language, Support_Email, URLSitio, URLSitioEstilo, BrimeLorSite and BrimeLorStyle; one template a culture
     (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="Root">
      <div culture="es-MX">
          <p>Ventana de servicio: el sitio no estará disponible</p>
          <p>Desde: <xsl:value-of select="StartDate" /></p>
          <p>Hasta: <xsl:value-of select="EndDate" /></p>
          <p>Soporte: <xsl:value-of select="Support_Email" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Service window: the site will not be available</p>
          <p>From: <xsl:value-of select="StartDate" /></p>
          <p>To: <xsl:value-of select="EndDate" /></p>
          <p>Support: <xsl:value-of select="Support_Email" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
