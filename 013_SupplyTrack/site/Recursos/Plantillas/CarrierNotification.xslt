<?xml version="1.0" encoding="utf-8"?>
<!-- The pickup request's mail to the carrier and traffic (Pag_CarrierRelease, Pag_SaleCarrierSelection, SupplyTrackGeneratePickupRequest): NewDataSet/Table with Numero (the pickup request), URLSitio and URLSitioEstilo (the site) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" />
  <xsl:template match="/">
    <xsl:for-each select="NewDataSet/Table">
      <html>
        <body>
          <p>Solicitud de recolección <xsl:value-of select="Numero" /> / Pickup request <xsl:value-of select="Numero" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
        </body>
      </html>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
