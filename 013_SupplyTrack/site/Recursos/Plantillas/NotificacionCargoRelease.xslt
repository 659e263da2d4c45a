<?xml version="1.0" encoding="utf-8"?>
<!-- The cargo release's mail (CargoReleaseBLL.EnviarNotificacion: Pag_AddCargoRelease's Apply, Cancel, request, authorize
     and generate; the pickup notice of Pag_CarrierRelease, Pag_SaleCarrierSelection and SupplyTrackGeneratePickupRequest):
     NewDataSet/Table with GT_ConsultarDatosNotificacionCargoRelease(PickUpNotification)'s release (Numero, Fecha, PRONumber,
     TrackingNumber, Driver, Remarks, URG_ the user who acts), its lines nested (DetalleCR), URLSitio, URLSitioEstilo and
     AccionRealizada; the pickup notice adds a second Numero (the pickup request); one template a culture
     (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Cargo release <xsl:value-of select="Numero[1]" />: <xsl:value-of select="AccionRealizada" /></p>
          <xsl:if test="Numero[2]"><p>Solicitud de recolección: <xsl:value-of select="Numero[2]" /></p></xsl:if>
          <p>Fecha: <xsl:value-of select="substring(Fecha, 1, 10)" /></p>
          <p>Número PRO: <xsl:value-of select="PRONumber" /></p>
          <p>Número de rastreo: <xsl:value-of select="TrackingNumber" /></p>
          <p>Chofer: <xsl:value-of select="Driver" /></p>
          <p>Observaciones: <xsl:value-of select="Remarks" /></p>
          <p>Usuario: <xsl:value-of select="URG_Login" /></p>
          <table border="1">
            <tr><th>Partida</th><th>Equipo</th><th>Descripción</th><th>Requerida</th><th>Embarcada</th><th>Faltante</th><th>Observaciones</th></tr>
            <xsl:for-each select="DetalleCR">
              <tr><td><xsl:value-of select="Item" /></td><td><xsl:value-of select="EquipmentNumber" /></td><td><xsl:value-of select="Description" /></td>
                <td><xsl:value-of select="RequiredQuantity" /></td><td><xsl:value-of select="ShippedQuantity" /></td>
                <td><xsl:value-of select="MissingQuantity" /></td><td><xsl:value-of select="Remarks" /></td></tr>
            </xsl:for-each>
          </table>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Cargo release <xsl:value-of select="Numero[1]" />: <xsl:value-of select="AccionRealizada" /></p>
          <xsl:if test="Numero[2]"><p>Pickup request: <xsl:value-of select="Numero[2]" /></p></xsl:if>
          <p>Date: <xsl:value-of select="substring(Fecha, 1, 10)" /></p>
          <p>PRO number: <xsl:value-of select="PRONumber" /></p>
          <p>Tracking number: <xsl:value-of select="TrackingNumber" /></p>
          <p>Driver: <xsl:value-of select="Driver" /></p>
          <p>Remarks: <xsl:value-of select="Remarks" /></p>
          <p>User: <xsl:value-of select="URG_Login" /></p>
          <table border="1">
            <tr><th>Item</th><th>Equipment</th><th>Description</th><th>Required</th><th>Shipped</th><th>Missing</th><th>Remarks</th></tr>
            <xsl:for-each select="DetalleCR">
              <tr><td><xsl:value-of select="Item" /></td><td><xsl:value-of select="EquipmentNumber" /></td><td><xsl:value-of select="Description" /></td>
                <td><xsl:value-of select="RequiredQuantity" /></td><td><xsl:value-of select="ShippedQuantity" /></td>
                <td><xsl:value-of select="MissingQuantity" /></td><td><xsl:value-of select="Remarks" /></td></tr>
            </xsl:for-each>
          </table>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
