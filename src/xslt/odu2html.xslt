<?xml version="1.0" encoding="utf-8"?>
<!-- The default view as an HTML page: corrections with their replacement, related text and comment. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html"/>
  <xsl:template match="/">
    <html>
      <head>
        <meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
        <title><xsl:value-of select="odu/head/title"/></title>
        <style>.del,.chg{color:#d00;text-decoration:line-through}.r{color:#080}.other{color:#080;font-style:italic}.title{color:#00d;font-style:italic}.c{text-decoration:underline}.o{color:#00d;font-weight:bold}</style>
      </head>
      <body>
        <h1><xsl:value-of select="odu/head/title"/></h1>
        <div><xsl:apply-templates select="odu/body/node()|body/node()"/></div>
      </body>
    </html>
  </xsl:template>
  <xsl:template match="br"><br/></xsl:template>
  <xsl:template match="h1|h2|h3"><xsl:element name="{name()}"><xsl:apply-templates/></xsl:element></xsl:template>
  <xsl:template match="del|c|chg|ins|wo|order">
    <xsl:variable name="p" select="preceding-sibling::node()[1][self::*][not(self::br or self::h1 or self::h2 or self::h3)]"/>
    <xsl:if test="$p and (not(@ws) or @ws='all' or @ws='left' or not($p/@ws) or $p/@ws='all' or $p/@ws='right')">
      <xsl:text> </xsl:text>
    </xsl:if>
    <xsl:if test="node()[not(self::r or self::other)]"><span class="{name()}"><xsl:apply-templates select="node()[not(self::r or self::other)]"/></span></xsl:if>
    <xsl:for-each select="r"><xsl:text> </xsl:text><span class="r"><xsl:value-of select="."/></span></xsl:for-each>
    <xsl:for-each select="other"><xsl:text> </xsl:text><span class="other">[<xsl:value-of select="."/>]</span></xsl:for-each>
    <xsl:if test="@title != ''"><xsl:text> </xsl:text><span class="title">(<xsl:value-of select="@title"/>)</span></xsl:if>
    <xsl:if test="@o > 0"><xsl:text> </xsl:text><span class="o"><xsl:value-of select="@o"/></span></xsl:if>
  </xsl:template>
</xsl:stylesheet>
