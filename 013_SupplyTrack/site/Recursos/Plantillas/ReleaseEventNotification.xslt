<?xml version="1.0" encoding="utf-8"?>
<!-- The notice of a release's events (ReleaseBLL.SendNotification: SendMail, SendMailConfirmedAuthorized and SendMailException,
     reached from PrePackingListBLL and the release web service's acceptance): NewDataSet/Table with ST_SelectReleaseNotificationData's
     release (Number, Date written out, OrderNumber, PartNumber, PartDescription, SupplierNumber, Supplier, User_Name, Customer_,
     Origin_, Destination_) and the names the code adds: URLSitio, URLSitioEstilo, Action, Events/Event (Date, Quantity,
     ConfirmedDate, ConfirmedQuantity, FinalConfirmedDate, FinalConfirmedQuantity attributes), for a confirmation
     SupplierPart, CustomerPart and EventDate, for an exception CriticalCause, CauseFactor and Observations; one template a
     culture (clsNotificaciones.selectTemplateByCulture) -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" encoding="utf-8" />
  <xsl:template match="/">
    <templates>
      <xsl:for-each select="NewDataSet/Table">
      <div culture="es-MX">
          <p>Release <xsl:value-of select="Number" />: <xsl:value-of select="Action" />, <xsl:value-of select="Date" /></p>
          <p>Orden: <xsl:value-of select="OrderNumber" /></p>
          <p>Parte: <xsl:value-of select="PartNumber" /> / <xsl:value-of select="PartDescription" /></p>
          <xsl:if test="SupplierPart or CustomerPart"><p>Parte del proveedor: <xsl:value-of select="SupplierPart" />, parte del cliente: <xsl:value-of select="CustomerPart" /></p></xsl:if>
          <xsl:if test="EventDate"><p>Fecha del evento: <xsl:value-of select="EventDate" /></p></xsl:if>
          <p>Proveedor: <xsl:value-of select="SupplierNumber" /> / <xsl:value-of select="Supplier" /></p>
          <p>Cliente: <xsl:value-of select="Customer_" /></p>
          <p>Origen: <xsl:value-of select="Origin_" /> - Destino: <xsl:value-of select="Destination_" /></p>
          <xsl:if test="CriticalCause"><p>Causa: <xsl:value-of select="CriticalCause" />, factor: <xsl:value-of select="CauseFactor" /></p>
            <p>Observaciones: <xsl:value-of select="Observations" /></p></xsl:if>
          <table border="1">
            <tr><th>Fecha</th><th>Cantidad</th><th>Fecha confirmada</th><th>Cantidad confirmada</th><th>Fecha confirmada final</th><th>Cantidad confirmada final</th></tr>
            <xsl:for-each select="Events/Event">
              <tr><td><xsl:value-of select="@Date" /></td><td><xsl:value-of select="@Quantity" /></td><td><xsl:value-of select="@ConfirmedDate" /></td>
                <td><xsl:value-of select="@ConfirmedQuantity" /></td><td><xsl:value-of select="@FinalConfirmedDate" /></td><td><xsl:value-of select="@FinalConfirmedQuantity" /></td></tr>
            </xsl:for-each>
          </table>
          <p>Usuario: <xsl:value-of select="User_Name" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      <div culture="en-US">
          <p>Release <xsl:value-of select="Number" />: <xsl:value-of select="Action" />, <xsl:value-of select="Date" /></p>
          <p>Order: <xsl:value-of select="OrderNumber" /></p>
          <p>Part: <xsl:value-of select="PartNumber" /> / <xsl:value-of select="PartDescription" /></p>
          <xsl:if test="SupplierPart or CustomerPart"><p>Supplier part: <xsl:value-of select="SupplierPart" />, customer part: <xsl:value-of select="CustomerPart" /></p></xsl:if>
          <xsl:if test="EventDate"><p>Event date: <xsl:value-of select="EventDate" /></p></xsl:if>
          <p>Supplier: <xsl:value-of select="SupplierNumber" /> / <xsl:value-of select="Supplier" /></p>
          <p>Customer: <xsl:value-of select="Customer_" /></p>
          <p>Origin: <xsl:value-of select="Origin_" /> - Destination: <xsl:value-of select="Destination_" /></p>
          <xsl:if test="CriticalCause"><p>Cause: <xsl:value-of select="CriticalCause" />, factor: <xsl:value-of select="CauseFactor" /></p>
            <p>Remarks: <xsl:value-of select="Observations" /></p></xsl:if>
          <table border="1">
            <tr><th>Date</th><th>Quantity</th><th>Confirmed date</th><th>Confirmed quantity</th><th>Final confirmed date</th><th>Final confirmed quantity</th></tr>
            <xsl:for-each select="Events/Event">
              <tr><td><xsl:value-of select="@Date" /></td><td><xsl:value-of select="@Quantity" /></td><td><xsl:value-of select="@ConfirmedDate" /></td>
                <td><xsl:value-of select="@ConfirmedQuantity" /></td><td><xsl:value-of select="@FinalConfirmedDate" /></td><td><xsl:value-of select="@FinalConfirmedQuantity" /></td></tr>
            </xsl:for-each>
          </table>
          <p>User: <xsl:value-of select="User_Name" /></p>
          <p><a href="{URLSitio}"><xsl:value-of select="URLSitio" /></a></p>
      </div>
      </xsl:for-each>
    </templates>
  </xsl:template>
</xsl:stylesheet>
