<?xml version="1.0" encoding="utf-8"?>
<!-- Import step: brings an export file up to version 2.1.0.4.
     Copies the export file unchanged and sets the first attribute of the root element (the file
     version CTransform reads) to 2.1.0.4, so the next step sees the new version. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" encoding="utf-8" indent="no" />
  <xsl:variable name="version" select="'2.1.0.4'" />

  <xsl:template match="/*">
    <xsl:copy>
      <xsl:for-each select="@*">
        <xsl:choose>
          <xsl:when test="position() = 1">
            <xsl:attribute name="{name()}" namespace="{namespace-uri()}"><xsl:value-of select="$version" /></xsl:attribute>
          </xsl:when>
          <xsl:otherwise><xsl:copy /></xsl:otherwise>
        </xsl:choose>
      </xsl:for-each>
      <xsl:if test="not(@*)">
        <xsl:attribute name="Version"><xsl:value-of select="$version" /></xsl:attribute>
      </xsl:if>
      <xsl:apply-templates select="node()" />
    </xsl:copy>
  </xsl:template>

  <xsl:template match="@*|node()">
    <xsl:copy><xsl:apply-templates select="@*|node()" /></xsl:copy>
  </xsl:template>
</xsl:stylesheet>
