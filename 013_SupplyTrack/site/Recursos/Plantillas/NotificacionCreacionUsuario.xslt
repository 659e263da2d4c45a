<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a user's access (Accesos: the NewDataSet/Table the code builds, U_Nombre, URLSitio, AccionRealizada) and of
     a user's password change (CambiarPassword: GT_ConsultarDatosNotificacionCreacionUsuarios' row, U_Password the new
     password, and the same names added); one template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Usuario <xsl:value-of select="U_Nombre" /> (<xsl:value-of select="AccionRealizada" />)</p>
          <xsl:if test="U_Login"><p>Login: <xsl:value-of select="U_Login" /></p></xsl:if>
          <xsl:if test="U_Password"><p>Contraseña: <xsl:value-of select="U_Password" /></p></xsl:if>
          <xsl:if test="URG_Nombre"><p>Realizado por: <xsl:value-of select="URG_Nombre" /></p></xsl:if>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>User <xsl:value-of select="U_Nombre" /> (<xsl:value-of select="AccionRealizada" />)</p>
          <xsl:if test="U_Login"><p>Login: <xsl:value-of select="U_Login" /></p></xsl:if>
          <xsl:if test="U_Password"><p>Password: <xsl:value-of select="U_Password" /></p></xsl:if>
          <xsl:if test="URG_Nombre"><p>Done by: <xsl:value-of select="URG_Nombre" /></p></xsl:if>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
