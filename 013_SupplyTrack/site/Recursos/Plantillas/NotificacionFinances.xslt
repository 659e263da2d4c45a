<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a bank account movement (Depositos.EnviarMail: a deposit or withdrawal stored, and the account's minimum
     balance reached, AccionRealizada Critical): Root with the movement's fields the page adds (TipoMovimiento, Bank, Entity,
     Reference, Date, Amount, Currency, AccountNumber, idcuenta, identidad, idmovimiento, MinimumBalance and CurrentBalance
     when critical, URLSitio, AccionRealizada); one template a culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="Root">
      <div culture="es-MX">
          <p>Movimiento bancario <xsl:value-of select="idmovimiento" /> (<xsl:value-of select="TipoMovimiento" />): <xsl:value-of select="AccionRealizada" /></p>
          <p>Cuenta: <xsl:value-of select="AccountNumber" />, banco: <xsl:value-of select="Bank" /></p>
          <p>Entidad: <xsl:value-of select="Entity" /></p>
          <p>Referencia: <xsl:value-of select="Reference" /></p>
          <p>Fecha: <xsl:value-of select="Date" /></p>
          <p>Importe: <xsl:value-of select="Amount" /><xsl:text> </xsl:text><xsl:value-of select="Currency" /></p>
          <xsl:if test="MinimumBalance">
          <p>Saldo mínimo: <xsl:value-of select="MinimumBalance" />, saldo actual: <xsl:value-of select="CurrentBalance" /></p>
          </xsl:if>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Bank movement <xsl:value-of select="idmovimiento" /> (<xsl:value-of select="TipoMovimiento" />): <xsl:value-of select="AccionRealizada" /></p>
          <p>Account: <xsl:value-of select="AccountNumber" />, bank: <xsl:value-of select="Bank" /></p>
          <p>Entity: <xsl:value-of select="Entity" /></p>
          <p>Reference: <xsl:value-of select="Reference" /></p>
          <p>Date: <xsl:value-of select="Date" /></p>
          <p>Amount: <xsl:value-of select="Amount" /><xsl:text> </xsl:text><xsl:value-of select="Currency" /></p>
          <xsl:if test="MinimumBalance">
          <p>Minimum balance: <xsl:value-of select="MinimumBalance" />, current balance: <xsl:value-of select="CurrentBalance" /></p>
          </xsl:if>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
