<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a supplier's package setting of a part (PackageSettingsBLL.SendMail): NewDataSet/Table with
     GT_ConsultarDatosNotificacionPackageSettings' row (Number, Supplier, PartNumber, Description, Total) and the names the
     code adds (URLSitio, Action, Date written out in the recipients' language); one template a culture
     (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Configuración de empaque <xsl:value-of select="Number" /> (<xsl:value-of select="Action" />), <xsl:value-of select="Date" /></p>
          <p>Proveedor: <xsl:value-of select="Supplier" /></p>
          <p>Parte: <xsl:value-of select="PartNumber" /> / <xsl:value-of select="Description" /></p>
          <p>Total: <xsl:value-of select="Total" /></p>
          <p><a href="{URLSitioEstilo}"><xsl:value-of select="URLSitioEstilo" /></a></p>
      </div>
      <div culture="en-US">
          <p>Package setting <xsl:value-of select="Number" /> (<xsl:value-of select="Action" />), <xsl:value-of select="Date" /></p>
          <p>Supplier: <xsl:value-of select="Supplier" /></p>
          <p>Part: <xsl:value-of select="PartNumber" /> / <xsl:value-of select="Description" /></p>
          <p>Total: <xsl:value-of select="Total" /></p>
          <p><a href="{URLSitioEstilo}"><xsl:value-of select="URLSitioEstilo" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
