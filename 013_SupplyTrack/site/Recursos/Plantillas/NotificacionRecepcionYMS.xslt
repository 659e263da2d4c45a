<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a yard reception (YMSReceptionBLL.EnviarNotificacion: Pag_AddYMSReception): NewDataSet/Table with
     GT_ConsultarDatosNotificacionRecepcionUbicacionYMS's reception (Numero, Fecha, NumeroUbicacion, Ubicacion, DriverName,
     Receiver, Remarks, URG_ the user who acts), its lines nested (Documentos), URLSitio, URLSitioEstilo and AccionRealizada;
     one template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Recepción de patio <xsl:value-of select="Numero" />: <xsl:value-of select="AccionRealizada" /></p>
          <p>Fecha: <xsl:value-of select="substring(Fecha, 1, 10)" /></p>
          <p>Ubicación: <xsl:value-of select="NumeroUbicacion" /> / <xsl:value-of select="Ubicacion" /></p>
          <p>Chofer: <xsl:value-of select="DriverName" /></p>
          <p>Recibió: <xsl:value-of select="Receiver" /></p>
          <p>Observaciones: <xsl:value-of select="Remarks" /></p>
          <p>Usuario: <xsl:value-of select="URG_Login" /></p>
          <table border="1">
            <tr><th>Tipo de transporte</th><th>Transportista</th><th>Número de rastreo</th><th>Equipo</th><th>Descripción</th></tr>
            <xsl:for-each select="Documentos">
              <tr><td><xsl:value-of select="TransportType" /></td><td><xsl:value-of select="TransportSupplier" /></td>
                <td><xsl:value-of select="TrackingNumber" /></td><td><xsl:value-of select="EquipmentNumber" /></td>
                <td><xsl:value-of select="EquipmentDescription" /></td></tr>
            </xsl:for-each>
          </table>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Yard reception <xsl:value-of select="Numero" />: <xsl:value-of select="AccionRealizada" /></p>
          <p>Date: <xsl:value-of select="substring(Fecha, 1, 10)" /></p>
          <p>Location: <xsl:value-of select="NumeroUbicacion" /> / <xsl:value-of select="Ubicacion" /></p>
          <p>Driver: <xsl:value-of select="DriverName" /></p>
          <p>Received by: <xsl:value-of select="Receiver" /></p>
          <p>Remarks: <xsl:value-of select="Remarks" /></p>
          <p>User: <xsl:value-of select="URG_Login" /></p>
          <table border="1">
            <tr><th>Transport type</th><th>Carrier</th><th>Tracking number</th><th>Equipment</th><th>Description</th></tr>
            <xsl:for-each select="Documentos">
              <tr><td><xsl:value-of select="TransportType" /></td><td><xsl:value-of select="TransportSupplier" /></td>
                <td><xsl:value-of select="TrackingNumber" /></td><td><xsl:value-of select="EquipmentNumber" /></td>
                <td><xsl:value-of select="EquipmentDescription" /></td></tr>
            </xsl:for-each>
          </table>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
