<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a part whose inventory fell below zero (Servicios/InventoryLevel.asmx, InventoryBLL.
     sendInventoryLevelNotification): the NewDataSet/Table the code builds (URLSitio, Stock, Descripcion,
     NumeroParteCompania, Ubicacion of SelectPartsXActorInventoryLevelNotification's first row); one template a culture
     (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Nivel de inventario menor a cero de la parte <xsl:value-of select="NumeroParteCompania" /></p>
          <p>Descripción: <xsl:value-of select="Descripcion" /></p>
          <p>Existencia: <xsl:value-of select="Stock" /></p>
          <p>Ubicación: <xsl:value-of select="Ubicacion" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Inventory level below zero of part <xsl:value-of select="NumeroParteCompania" /></p>
          <p>Description: <xsl:value-of select="Descripcion" /></p>
          <p>Stock: <xsl:value-of select="Stock" /></p>
          <p>Location: <xsl:value-of select="Ubicacion" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
