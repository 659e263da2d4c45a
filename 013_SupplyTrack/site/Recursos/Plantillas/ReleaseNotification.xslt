<?xml version="1.0" encoding="utf-8"?>
<!-- The update notice of a release received by the web services (UpdateBLL.GetUpdateBody): NewDataSet/Table with the
     Release's fields, Message and the names the code adds; one template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Release <xsl:value-of select="Number" />: <xsl:value-of select="Message" /></p>
          <p>Proveedor: <xsl:value-of select="Supplier_" /></p>
          <p>Cliente: <xsl:value-of select="Customer_" /></p>
          <p>Origen: <xsl:value-of select="Origin_" /></p>
          <p>Destino: <xsl:value-of select="Destination_" /></p>
          <p>Usuario: <xsl:value-of select="User_Name" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Release <xsl:value-of select="Number" />: <xsl:value-of select="Message" /></p>
          <p>Supplier: <xsl:value-of select="Supplier_" /></p>
          <p>Customer: <xsl:value-of select="Customer_" /></p>
          <p>Origin: <xsl:value-of select="Origin_" /></p>
          <p>Destination: <xsl:value-of select="Destination_" /></p>
          <p>User: <xsl:value-of select="User_Name" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
