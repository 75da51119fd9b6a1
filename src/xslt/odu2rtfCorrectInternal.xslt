<?xml version="1.0" encoding="utf-8"?>
<!-- The corrected text: del left out, chg and ins give their replacement, wo its groups sorted by o. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:import href="odu_client.xslt"/>
  <xsl:variable name="view" select="'correct'"/>
  <xsl:template match="del|chg|c|r" mode="fmt"><xsl:apply-templates select=".." mode="fmt"/></xsl:template>
  <xsl:template match="del" mode="vanish">1</xsl:template>
  <xsl:template match="del|other"/>
  <xsl:template match="chg|ins"><xsl:call-template name="ws"/><xsl:apply-templates select="r"/></xsl:template>
  <xsl:template match="c"><xsl:call-template name="ws"/><xsl:apply-templates/></xsl:template>
  <xsl:template match="wo">
    <xsl:call-template name="ws"/>
    <xsl:for-each select="order">
      <xsl:sort select="@o" data-type="number"/>
      <xsl:if test="position() > 1"><xsl:text> </xsl:text></xsl:if>
      <xsl:apply-templates/>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
