<?xml version="1.0" encoding="utf-8"?>
<!-- Not a notice: the map of a release (order detail) confirmation to the message sent to TalmeRo (MilestoneConfirmationBLL.
     SendReleaseEvent, ReleaseDetailBLL.SendConfirmationToTalmeRo / TransformXML, then WSTalmero.Send, whose application code
     the message's namespace gives): the Release_Confirmation document the code builds (ReleaseEvent: ReleaseNumber, Item,
     OrderNumber, CompanyNumber, Release_Item; FinalConfirmation: ConfirmationDate, ConfirmationQuantity, UserConfirmation)
     and the RunDate parameter; the plainest message of those fields -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" encoding="utf-8" indent="yes" />
  <xsl:param name="RunDate" />
  <xsl:template match="/">
    <OrderConfirmations xmlns="http://www.talmero.com/Schemas/Native">
      <RunDate><xsl:value-of select="$RunDate" /></RunDate>
      <xsl:for-each select="//*[local-name()='EventReleaseConfirmation']">
      <OrderConfirmation>
        <OrderNumber><xsl:value-of select=".//*[local-name()='ReleaseEvent']/*[local-name()='OrderNumber']" /></OrderNumber>
        <Item><xsl:value-of select=".//*[local-name()='ReleaseEvent']/*[local-name()='Item']" /></Item>
        <ReleaseNumber><xsl:value-of select=".//*[local-name()='ReleaseEvent']/*[local-name()='ReleaseNumber']" /></ReleaseNumber>
        <CompanyNumber><xsl:value-of select=".//*[local-name()='ReleaseEvent']/*[local-name()='CompanyNumber']" /></CompanyNumber>
        <ReleaseType><xsl:value-of select=".//*[local-name()='Release_Item']/*[local-name()='Type']" /></ReleaseType>
        <ReleaseDate><xsl:value-of select=".//*[local-name()='Release_Item']/*[local-name()='Date']" /></ReleaseDate>
        <ReleaseQuantity><xsl:value-of select=".//*[local-name()='Release_Item']/*[local-name()='Quantity']" /></ReleaseQuantity>
        <Accumulated><xsl:value-of select=".//*[local-name()='Release_Item']/*[local-name()='Accumulated']" /></Accumulated>
        <ConfirmationDate><xsl:value-of select=".//*[local-name()='FinalConfirmation']/*[local-name()='ConfirmationDate']" /></ConfirmationDate>
        <ConfirmationQuantity><xsl:value-of select=".//*[local-name()='FinalConfirmation']/*[local-name()='ConfirmationQuantity']" /></ConfirmationQuantity>
        <ConfirmedBy><xsl:value-of select=".//*[local-name()='UserConfirmation']/*[local-name()='FirstName']" /></ConfirmedBy>
        <ConfirmedByEmail><xsl:value-of select=".//*[local-name()='UserConfirmation']/*[local-name()='eMail']" /></ConfirmedByEmail>
      </OrderConfirmation>
      </xsl:for-each>
    </OrderConfirmations>
  </xsl:template>
</xsl:stylesheet>
