<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a certificate of origin (CertificadOrigen's Sign and Send notification, EnviarMail): NewDataSet/Table with
     GT_ConsultarDatosNotificacionCertificadoOrigen's first set, its producers (the second set) nested as Productores, and the
     names the code adds (URLSitio, AccionRealizada); one template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Certificado de origen <xsl:value-of select="Referencia" /> (<xsl:value-of select="AccionRealizada" />)</p>
          <p>Tipo: <xsl:value-of select="TipoCertificado" /></p>
          <p>Periodo: <xsl:value-of select="substring(FechaIni, 1, 10)" /> - <xsl:value-of select="substring(FechaFin, 1, 10)" /></p>
          <p>Exportador: <xsl:value-of select="Exportador" /></p>
          <p>Importador: <xsl:value-of select="Importador" /></p>
          <xsl:for-each select="Productores">
          <p>Productor: <xsl:value-of select="Productor" /></p>
          </xsl:for-each>
          <p>Usuario: <xsl:value-of select="URG_Nombre" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Certificate of origin <xsl:value-of select="Referencia" /> (<xsl:value-of select="AccionRealizada" />)</p>
          <p>Type: <xsl:value-of select="TipoCertificado" /></p>
          <p>Period: <xsl:value-of select="substring(FechaIni, 1, 10)" /> - <xsl:value-of select="substring(FechaFin, 1, 10)" /></p>
          <p>Exporter: <xsl:value-of select="Exportador" /></p>
          <p>Importer: <xsl:value-of select="Importador" /></p>
          <xsl:for-each select="Productores">
          <p>Producer: <xsl:value-of select="Productor" /></p>
          </xsl:for-each>
          <p>User: <xsl:value-of select="URG_Nombre" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
