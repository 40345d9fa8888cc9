<?xml version="1.0" encoding="utf-8"?>
<!--
  CALLAZA.MenuLanguages.xslt: build step for the plain menu files (Menu\CALLAZA_SAPMENU_<CLC>.xml). The menu loaders take the
  entries whose lng is the client's language (CALLAZA_p_MessagesLng: SK, CZ or EN); the repository keeps the English entries
  only, so the build places the same entries once more for SK and CZ (unless the file has entries of that language).
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" encoding="utf-8" indent="yes" />

  <xsl:template match="@*|node()">
    <xsl:copy><xsl:apply-templates select="@*|node()" /></xsl:copy>
  </xsl:template>

  <xsl:template match="/*">
    <xsl:copy>
      <xsl:apply-templates select="@*|node()" />
      <xsl:if test="not(*[@lng='SK'])">
        <xsl:apply-templates select="*[@lng='EN']" mode="lng"><xsl:with-param name="lng" select="'SK'" /></xsl:apply-templates>
      </xsl:if>
      <xsl:if test="not(*[@lng='CZ'])">
        <xsl:apply-templates select="*[@lng='EN']" mode="lng"><xsl:with-param name="lng" select="'CZ'" /></xsl:apply-templates>
      </xsl:if>
    </xsl:copy>
  </xsl:template>

  <xsl:template match="*" mode="lng">
    <xsl:param name="lng" />
    <xsl:copy>
      <xsl:for-each select="@*">
        <xsl:choose>
          <xsl:when test="name() = 'lng'"><xsl:attribute name="lng"><xsl:value-of select="$lng" /></xsl:attribute></xsl:when>
          <xsl:otherwise><xsl:copy /></xsl:otherwise>
        </xsl:choose>
      </xsl:for-each>
      <xsl:apply-templates select="*" mode="lng"><xsl:with-param name="lng" select="$lng" /></xsl:apply-templates>
    </xsl:copy>
  </xsl:template>
</xsl:stylesheet>
