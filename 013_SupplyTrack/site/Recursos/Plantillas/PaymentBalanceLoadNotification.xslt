<?xml version="1.0" encoding="utf-8"?>
<!-- The notice to the suppliers whose payments were loaded (PaymentBalance.asmx's UpdatePaymentBalance, SendNotification): Root
     that the code builds with URLSitio and URLSitioEstilo; the recipients' language comes as //PlantillaEs or //PlantillaEn
     (the part of that culture); one template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="Root">
      <div culture="es-MX">
          <p>Se cargaron los pagos de sus facturas. Consulte su saldo en el sitio:</p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>The payments of your invoices were loaded. See your balance on the site:</p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
