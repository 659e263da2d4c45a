<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a warehouse withdrawal (WWithdrawalBLL.EnviarNotificacion: Pag_AddWWithdrawal's request and cancel):
     NewDataSet/Table with GT_ConsultarDatosNotificacionWWithdrawal's withdrawal (Numero, Fecha, NumeroUbicacion, Ubicacion,
     Remarks, URG_ the user who acts), its lines nested (DetalleWW), URLSitio, URLSitioEstilo and AccionRealizada; one
     template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Retiro de almacén <xsl:value-of select="Numero" />: <xsl:value-of select="AccionRealizada" /></p>
          <p>Fecha: <xsl:value-of select="substring(Fecha, 1, 10)" /></p>
          <p>Ubicación: <xsl:value-of select="NumeroUbicacion" /> / <xsl:value-of select="Ubicacion" /></p>
          <p>Observaciones: <xsl:value-of select="Remarks" /></p>
          <p>Usuario: <xsl:value-of select="URG_Login" /></p>
          <table border="1">
            <tr><th>Partida</th><th>Número de parte</th><th>Descripción</th><th>Requerida</th><th>Embarcada</th></tr>
            <xsl:for-each select="DetalleWW">
              <tr><td><xsl:value-of select="Item" /></td><td><xsl:value-of select="NumeroParte" /></td><td><xsl:value-of select="Descripcion" /></td>
                <td><xsl:value-of select="RequiredQuantity" /></td><td><xsl:value-of select="ShippedQuantity" /></td></tr>
            </xsl:for-each>
          </table>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Warehouse withdrawal <xsl:value-of select="Numero" />: <xsl:value-of select="AccionRealizada" /></p>
          <p>Date: <xsl:value-of select="substring(Fecha, 1, 10)" /></p>
          <p>Location: <xsl:value-of select="NumeroUbicacion" /> / <xsl:value-of select="Ubicacion" /></p>
          <p>Remarks: <xsl:value-of select="Remarks" /></p>
          <p>User: <xsl:value-of select="URG_Login" /></p>
          <table border="1">
            <tr><th>Item</th><th>Part number</th><th>Description</th><th>Required</th><th>Shipped</th></tr>
            <xsl:for-each select="DetalleWW">
              <tr><td><xsl:value-of select="Item" /></td><td><xsl:value-of select="NumeroParte" /></td><td><xsl:value-of select="Descripcion" /></td>
                <td><xsl:value-of select="RequiredQuantity" /></td><td><xsl:value-of select="ShippedQuantity" /></td></tr>
            </xsl:for-each>
          </table>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
