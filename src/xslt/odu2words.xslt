<?xml version="1.0" encoding="utf-8"?>
<!-- The words of the corrected text, one a line, for the spell checker. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:import href="odu2txtCorrect.xslt"/>
  <xsl:template match="/">
    <xsl:variable name="t">
      <xsl:call-template name="noent">
        <xsl:with-param name="s"><xsl:apply-templates select="odu/body/node()|body/node()"/></xsl:with-param>
      </xsl:call-template>
    </xsl:variable>
    <xsl:value-of select="translate(normalize-space(translate($t, '.,;:!?&quot;()[]{}&lt;>/\|-_+=*^%$#@~`0123456789&#8211;&#8212;&#8222;&#8220;&#8221;&#8218;&#8216;&#8217;&#171;&#187;&#8230;', '                                                            ')), ' ', '&#10;')"/>
  </xsl:template>
  <!-- Hidden entities (##amp;##name;): an apostrophe stays, any other becomes a space. -->
  <xsl:template name="noent">
    <xsl:param name="s"/>
    <xsl:choose>
      <xsl:when test="contains($s, '##amp;##')">
        <xsl:variable name="e" select="substring-before(substring-after($s, '##amp;##'), ';')"/>
        <xsl:value-of select="substring-before($s, '##amp;##')"/>
        <xsl:value-of select="substring(&quot; '&quot;, 1 + ($e = 'apos'), 1)"/>
        <xsl:call-template name="noent"><xsl:with-param name="s" select="substring-after(substring-after($s, '##amp;##'), ';')"/></xsl:call-template>
      </xsl:when>
      <xsl:otherwise><xsl:value-of select="$s"/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>
</xsl:stylesheet>
