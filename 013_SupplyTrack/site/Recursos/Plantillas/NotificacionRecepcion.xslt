<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a reception at a location (ReceptionBLL.EnviarNotificacion: Pag_WMSReception's send, Pop_SearchReceptionMerchandise,
     a reception's exception in ReceptionBLL): NewDataSet/Table with GT_ConsultarDatosNotificacionRecepcionUbicacion's reception
     (Numero, Fecha, NumeroUbicacion, Ubicacion, Remarks, URG_ the user who acts), its packing lists nested (Documentos),
     URLSitio, URLSitioEstilo and AccionRealizada; one template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Recepción <xsl:value-of select="Numero" />: <xsl:value-of select="AccionRealizada" /></p>
          <p>Fecha: <xsl:value-of select="substring(Fecha, 1, 10)" /></p>
          <p>Ubicación: <xsl:value-of select="NumeroUbicacion" /> / <xsl:value-of select="Ubicacion" /></p>
          <p>Observaciones: <xsl:value-of select="Remarks" /></p>
          <p>Usuario: <xsl:value-of select="URG_Login" /></p>
          <table border="1">
            <tr><th>Packing list</th><th>Equipo</th></tr>
            <xsl:for-each select="Documentos">
              <tr><td><xsl:value-of select="PackingListNumber" /></td><td><xsl:value-of select="EquipmentNumber" /></td></tr>
            </xsl:for-each>
          </table>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Reception <xsl:value-of select="Numero" />: <xsl:value-of select="AccionRealizada" /></p>
          <p>Date: <xsl:value-of select="substring(Fecha, 1, 10)" /></p>
          <p>Location: <xsl:value-of select="NumeroUbicacion" /> / <xsl:value-of select="Ubicacion" /></p>
          <p>Remarks: <xsl:value-of select="Remarks" /></p>
          <p>User: <xsl:value-of select="URG_Login" /></p>
          <table border="1">
            <tr><th>Packing list</th><th>Equipment</th></tr>
            <xsl:for-each select="Documentos">
              <tr><td><xsl:value-of select="PackingListNumber" /></td><td><xsl:value-of select="EquipmentNumber" /></td></tr>
            </xsl:for-each>
          </table>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
