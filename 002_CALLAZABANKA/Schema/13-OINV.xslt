<?xml version="1.0" encoding="utf-8"?>
<!-- Reversal of a cash invoice (module HOTP, CALLAZA_SAPFORM.CALLAZA_m_StornoFakturaPlatba): the invoice as the DI API exports it
     (BOM/BO: AdmInfo, Documents, Document_Lines) becomes the corrective A/R invoice that is added back through the DI API:
     the same partner, currency and lines, each line's quantity negated; keys, numbers and totals are given anew on Add. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" encoding="UTF-16" />
  <xsl:template match="@*|node()">
    <xsl:copy>
      <xsl:apply-templates select="@*|node()" />
    </xsl:copy>
  </xsl:template>
  <xsl:template match="Documents/row/DocEntry|Documents/row/DocNum|Documents/row/DocTotal|Documents/row/DocTotalFC|Documents/row/VatSum|Documents/row/PaidToDate|Documents/row/PaidFC" />
  <xsl:template match="Document_Lines/row/LineNum|Document_Lines/row/LineTotal|Document_Lines/row/TotalFrgn" />
  <xsl:template match="Document_Lines/row/Quantity">
    <Quantity><xsl:value-of select="-1 * number(.)" /></Quantity>
  </xsl:template>
</xsl:stylesheet>
