<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a transport document's route authorization (DocumentoTransporte, EnviarMailAutorizacion): NewDataSet/Table
     with GT_ConsultarDatosNotificacionAutorizacionRuta's row (Numero, URG_Nombre, URG_Email) and the names the code adds
     (URLSitio, AccionRealizada); one template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Documento de transporte <xsl:value-of select="Numero" />: ruta <xsl:value-of select="AccionRealizada" /></p>
          <p>Usuario: <xsl:value-of select="URG_Nombre" /> (<xsl:value-of select="URG_Email" />)</p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Transport document <xsl:value-of select="Numero" />: route <xsl:value-of select="AccionRealizada" /></p>
          <p>User: <xsl:value-of select="URG_Nombre" /> (<xsl:value-of select="URG_Email" />)</p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
