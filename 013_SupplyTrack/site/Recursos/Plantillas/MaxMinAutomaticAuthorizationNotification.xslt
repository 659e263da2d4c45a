<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a max/min merchandise request authorized automatically (Pag_MaxMinConfirmation,
     SendAutomaticAuthorizationNotification): NewDataSet/Table with the request (ST_SelectMaxMinConfirmationNotificationData),
     its dates written out in the user's language, and the names the code adds (URLSitio, Action, IdMaxMinEvent); one
     template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Solicitud de mercancía <xsl:value-of select="IdMaxMinEvent" /> autorizada automáticamente, <xsl:value-of select="Date" /></p>
          <p>Parte: <xsl:value-of select="PartNumber" /> / <xsl:value-of select="PartDescription" /></p>
          <p>Proveedor: <xsl:value-of select="SupplierNumber" /> / <xsl:value-of select="Supplier" /></p>
          <p>Origen: <xsl:value-of select="Origin" /> - Destino: <xsl:value-of select="Destination" /></p>
          <p>Cantidad requerida: <xsl:value-of select="RequiredQty" />, confirmada: <xsl:value-of select="ConfirmedQty" /></p>
          <p>Fecha de embarque: <xsl:value-of select="ShippingDate" /></p>
          <p>Usuario: <xsl:value-of select="User_Name" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Merchandise request <xsl:value-of select="IdMaxMinEvent" /> authorized automatically, <xsl:value-of select="Date" /></p>
          <p>Part: <xsl:value-of select="PartNumber" /> / <xsl:value-of select="PartDescription" /></p>
          <p>Supplier: <xsl:value-of select="SupplierNumber" /> / <xsl:value-of select="Supplier" /></p>
          <p>Origin: <xsl:value-of select="Origin" /> - Destination: <xsl:value-of select="Destination" /></p>
          <p>Required quantity: <xsl:value-of select="RequiredQty" />, confirmed: <xsl:value-of select="ConfirmedQty" /></p>
          <p>Shipping date: <xsl:value-of select="ShippingDate" /></p>
          <p>User: <xsl:value-of select="User_Name" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
