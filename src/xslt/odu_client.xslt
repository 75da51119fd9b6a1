<?xml version="1.0" encoding="utf-8"?>
<!-- Shared by all the stylesheets (tt.cs markers must match). $view: tagged (the editor's view with
     markers), default, correct, original; $txt: plain text instead of RTF. Input: a whole odu, a body, or
     (Correction.rtf) one correction element, which gives just its RTF fragment. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text"/>
  <xsl:variable name="view" select="'default'"/>
  <xsl:variable name="txt" select="false()"/>
  <xsl:template match="/">
    <xsl:choose>
      <xsl:when test="odu|body">
        <!-- Colours: text, markers, deleted, replacement, comment. Mono rebuilds the table in the order of
             first use, so a tagged document uses them first in this order (a spliced \cfN keeps its colour). -->
        <xsl:if test="not($txt)">{\rtf1\ansi\ansicpg1250\deff0{\fonttbl{\f0\fswiss\fcharset238 Arial;}}{\colortbl\red0\green0\blue0;\red170\green170\blue170;\red220\green0\blue0;\red0\green140\blue0;\red0\green0\blue220;}\viewkind4\uc1\pard\fs24 </xsl:if>
        <xsl:if test="$view='tagged'">{\fs24\cf0 @@}{\fs24\cf1 @@}{\fs24\cf2 @@}{\fs24\cf3 @@}{\fs24\cf4 @@}{\fs24\cf1 ##oduS@@}</xsl:if>
        <xsl:apply-templates select="odu/body/node()|body/node()"/>
        <xsl:if test="$view='tagged'">{\fs24\cf1 ##oduE@@}</xsl:if>
        <xsl:if test="not($txt)">}</xsl:if>
      </xsl:when>
      <xsl:otherwise><xsl:apply-templates/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template match="text()">
    <xsl:variable name="v"><xsl:apply-templates select="preceding-sibling::node()[1][self::*]" mode="vanish"/></xsl:variable>
    <xsl:variable name="b" select="preceding-sibling::node()[2][self::text()]"/>
    <xsl:call-template name="run">
      <xsl:with-param name="fmt"><xsl:apply-templates select=".." mode="fmt"/></xsl:with-param>
      <xsl:with-param name="s" select="substring(., 1 + number($v = '1' and starts-with(., ' ') and substring($b, string-length($b)) = ' '))"/>
    </xsl:call-template>
  </xsl:template>

  <!-- An element left out of this view: the text after it loses its leading space when the text
       before it ends with one. -->
  <xsl:template match="*" mode="vanish"/>

  <!-- RTF format of the text inside an element. -->
  <xsl:template match="*" mode="fmt"><xsl:apply-templates select=".." mode="fmt"/></xsl:template>
  <xsl:template match="/" mode="fmt"/>
  <xsl:template match="del|chg" mode="fmt">\cf2\strike</xsl:template>
  <xsl:template match="c" mode="fmt"><xsl:apply-templates select=".." mode="fmt"/>\ul</xsl:template>
  <xsl:template match="r" mode="fmt">\cf3</xsl:template>
  <xsl:template match="h1" mode="fmt">\b\fs36</xsl:template>
  <xsl:template match="h2" mode="fmt">\b\fs32</xsl:template>
  <xsl:template match="h3" mode="fmt">\b\fs28</xsl:template>

  <xsl:template name="run">
    <xsl:param name="fmt"/>
    <xsl:param name="s"/>
    <xsl:choose>
      <xsl:when test="$txt"><xsl:value-of select="$s"/></xsl:when>
      <xsl:when test="$s != ''">{\fs24\cf0<xsl:value-of select="$fmt"/><xsl:text> </xsl:text><xsl:call-template name="esc"><xsl:with-param name="s" select="$s"/></xsl:call-template>}</xsl:when>
    </xsl:choose>
  </xsl:template>

  <xsl:template name="esc">
    <xsl:param name="s"/>
    <xsl:choose>
      <xsl:when test="not(contains($s, '\') or contains($s, '{') or contains($s, '}'))"><xsl:value-of select="$s"/></xsl:when>
      <xsl:otherwise>
        <xsl:if test="contains('\{}', substring($s, 1, 1))">\</xsl:if>
        <xsl:value-of select="substring($s, 1, 1)"/>
        <xsl:call-template name="esc"><xsl:with-param name="s" select="substring($s, 2)"/></xsl:call-template>
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template name="nl">
    <xsl:choose>
      <xsl:when test="$txt"><xsl:text>&#13;&#10;</xsl:text></xsl:when>
      <xsl:otherwise>\par </xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <!-- Marker ##odu@@{t}NAME ID##oduend@@ (tagged view only), found whole in the RTF by Correction. -->
  <xsl:template name="mark">
    <xsl:param name="t"/>
    <xsl:if test="$view='tagged' and @id">
      <xsl:value-of select="concat('{\fs24\cf1 ##odu@@', $t, name(), ' ', @id, '##oduend@@}')"/>
    </xsl:if>
  </xsl:template>

  <xsl:template name="open">
    <xsl:call-template name="mark"><xsl:with-param name="t" select="'+'"/></xsl:call-template>
  </xsl:template>

  <xsl:template name="close">
    <xsl:call-template name="mark"><xsl:with-param name="t" select="'-'"/></xsl:call-template>
  </xsl:template>

  <!-- The reader drops a space between two elements: ws gives it back. -->
  <xsl:template name="ws">
    <xsl:variable name="p" select="preceding-sibling::node()[1][self::*][not(self::br or self::h1 or self::h2 or self::h3)]"/>
    <xsl:variable name="v"><xsl:apply-templates select="$p" mode="vanish"/></xsl:variable>
    <xsl:variable name="pp" select="$p/preceding-sibling::node()[1]"/>
    <xsl:if test="$p and ($v != '1' and (not($p/@ws) or $p/@ws='all' or $p/@ws='right' or not(@ws) or @ws='all' or @ws='left')
        or $v = '1' and (not(@ws) or @ws='all' or @ws='left') and not($pp[self::text()] and substring($pp, string-length($pp)) = ' '))">
      <xsl:text> </xsl:text>
    </xsl:if>
  </xsl:template>

  <xsl:template match="br">
    <xsl:call-template name="mark"><xsl:with-param name="t" select="'/'"/></xsl:call-template>
    <xsl:call-template name="nl"/>
  </xsl:template>

  <xsl:template match="*">
    <xsl:variable name="h" select="self::h1 or self::h2 or self::h3"/>
    <xsl:if test="$h and preceding-sibling::node()[1][not(self::br)]"><xsl:call-template name="nl"/></xsl:if>
    <xsl:call-template name="open"/>
    <xsl:apply-templates/>
    <xsl:call-template name="close"/>
    <xsl:if test="$h"><xsl:call-template name="nl"/></xsl:if>
  </xsl:template>

  <!-- Default view: a correction with its replacement, related text, comment and order number. In the
       tagged view these stand inside the element, after ##odu@@-NAME ID## (so that the parser takes them
       as part of the close marker and never as the element's text). -->
  <xsl:template match="del|c|chg|ins|wo|order">
    <xsl:call-template name="ws"/>
    <xsl:call-template name="open"/>
    <xsl:apply-templates select="node()[not(self::r or self::other)]"/>
    <xsl:variable name="x">
      <xsl:for-each select="r">
        <xsl:call-template name="run">
          <xsl:with-param name="fmt" select="'\cf3'"/>
          <xsl:with-param name="s" select="concat(substring(' ', 1, number(parent::chg or $view = 'tagged' and string-length(.) = 1)), .)"/>
        </xsl:call-template>
      </xsl:for-each>
      <xsl:for-each select="other">
        <xsl:call-template name="run">
          <xsl:with-param name="fmt" select="'\cf3\i'"/>
          <xsl:with-param name="s" select="concat(' [', ., ']')"/>
        </xsl:call-template>
      </xsl:for-each>
      <xsl:if test="@title != ''">
        <xsl:call-template name="run">
          <xsl:with-param name="fmt" select="'\cf4\i'"/>
          <xsl:with-param name="s" select="concat(' (', @title, ')')"/>
        </xsl:call-template>
      </xsl:if>
      <xsl:if test="@o > 0">
        <xsl:call-template name="run">
          <xsl:with-param name="fmt" select="'\cf4\b'"/>
          <xsl:with-param name="s" select="concat(' ', @o)"/>
        </xsl:call-template>
      </xsl:if>
    </xsl:variable>
    <xsl:if test="$view='tagged' and string($x) != ''">
      <xsl:value-of select="concat('{\fs24\cf1 ##odu@@-', name(), ' ', @id, '##}')"/>
    </xsl:if>
    <xsl:value-of select="$x"/>
    <xsl:call-template name="close"/>
  </xsl:template>
</xsl:stylesheet>
