<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a reception whose merchandise has no pedimento yet (ReceptionBLL.SendNotificationMissingImportExport:
     Pag_WMSReception, through ReceptionBLL.EnviarNotificacion): NewDataSet/Table with
     GT_ConsultarDatosNotificacionRecepcionUbicacion's reception (Numero, Fecha, NumeroUbicacion, Ubicacion, Remarks), its
     documents nested (Documentos: PackingListNumber, EquipmentNumber) and the names the code adds (URLSitio,
     AccionRealizada); one template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Recepción <xsl:value-of select="Numero" /> pendiente de pedimento (<xsl:value-of select="AccionRealizada" />), <xsl:value-of select="substring(Fecha, 1, 10)" /></p>
          <p>Ubicación: <xsl:value-of select="NumeroUbicacion" /> / <xsl:value-of select="Ubicacion" /></p>
          <p>Observaciones: <xsl:value-of select="Remarks" /></p>
          <xsl:for-each select="Documentos">
          <p>Lista de empaque <xsl:value-of select="PackingListNumber" />, equipo <xsl:value-of select="EquipmentNumber" /></p>
          </xsl:for-each>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Reception <xsl:value-of select="Numero" /> pending its pedimento (<xsl:value-of select="AccionRealizada" />), <xsl:value-of select="substring(Fecha, 1, 10)" /></p>
          <p>Location: <xsl:value-of select="NumeroUbicacion" /> / <xsl:value-of select="Ubicacion" /></p>
          <p>Remarks: <xsl:value-of select="Remarks" /></p>
          <xsl:for-each select="Documentos">
          <p>Packing list <xsl:value-of select="PackingListNumber" />, equipment <xsl:value-of select="EquipmentNumber" /></p>
          </xsl:for-each>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
