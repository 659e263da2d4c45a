<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a payment file loaded that is not valid (PedimentoBLL.InvalidPaymentFileException: AttachedFileBLL's
     attachments of a pedimento, TransferenciaPagos): NewDataSet/Table with the names the code writes (URLSitio, the user
     who loaded it UserName, AccionRealizada); one template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p><xsl:value-of select="UserName" /> ha cargado un archivo de pago no válido (<xsl:value-of select="AccionRealizada" />).</p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p><xsl:value-of select="UserName" /> has loaded a payment file that is not valid (<xsl:value-of select="AccionRealizada" />).</p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
