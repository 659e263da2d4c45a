<?xml version="1.0" encoding="utf-8"?>
<!-- The carrier's pre-packing notice (SuggestedEquipmentBLL.SendNotification, which nothing calls yet): Suggestions with a
     SuggestedEquipment a suggestion (Equipment, Quantity, IdPrePackage, available and wasted volume and weight; schema
     Recursos/XSD/SuggestedEquipment.xsd) and the parameters Title, Body, Site, SiteStyle, QuantityTitle and EquipmentTitle;
     the code sends it in English ("en"); one template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:param name="Title" />
  <xsl:param name="Body" />
  <xsl:param name="Site" />
  <xsl:param name="SiteStyle" />
  <xsl:param name="QuantityTitle" />
  <xsl:param name="EquipmentTitle" />
  <xsl:template match="/">
    <templates>
      <div culture="es-MX">
          <p>Equipo preseleccionado para la lista de pre-empaque</p>
          <table border="1">
            <tr><th>Equipo</th><th>Cantidad</th><th>Pre-empaque</th><th>Volumen sin usar</th><th>Peso sin usar</th></tr>
            <xsl:for-each select="Suggestions/SuggestedEquipment">
              <tr><td><xsl:value-of select="Equipment" /></td><td><xsl:value-of select="Quantity" /></td><td><xsl:value-of select="IdPrePackage" /></td>
                <td><xsl:value-of select="WastedVolume" /></td><td><xsl:value-of select="WastedWeight" /></td></tr>
            </xsl:for-each>
          </table>
          <p><a href="{$SiteStyle}"><xsl:value-of select="$SiteStyle" /></a></p>
      </div>
      <div culture="en-US">
          <p><xsl:value-of select="$Title" />: <xsl:value-of select="$Body" /></p>
          <table border="1">
            <tr><th><xsl:value-of select="$EquipmentTitle" /></th><th><xsl:value-of select="$QuantityTitle" /></th><th>Pre-package</th><th>Wasted volume</th><th>Wasted weight</th></tr>
            <xsl:for-each select="Suggestions/SuggestedEquipment">
              <tr><td><xsl:value-of select="Equipment" /></td><td><xsl:value-of select="Quantity" /></td><td><xsl:value-of select="IdPrePackage" /></td>
                <td><xsl:value-of select="WastedVolume" /></td><td><xsl:value-of select="WastedWeight" /></td></tr>
            </xsl:for-each>
          </table>
          <p><a href="{$SiteStyle}"><xsl:value-of select="$SiteStyle" /></a></p>
      </div>
    </templates>
  </xsl:template>
</xsl:stylesheet>
