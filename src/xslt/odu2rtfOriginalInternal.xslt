<?xml version="1.0" encoding="utf-8"?>
<!-- The student's original text: ins, r, other and comments left out. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:import href="odu_client.xslt"/>
  <xsl:variable name="view" select="'original'"/>
  <xsl:template match="del|chg|c" mode="fmt"><xsl:apply-templates select=".." mode="fmt"/></xsl:template>
  <xsl:template match="ins" mode="vanish">1</xsl:template>
  <xsl:template match="ins|r|other"/>
  <xsl:template match="del|chg|c|wo|order"><xsl:call-template name="ws"/><xsl:apply-templates/></xsl:template>
</xsl:stylesheet>
