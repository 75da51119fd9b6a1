<?xml version="1.0" encoding="utf-8"?>
<!-- The corrected text as plain text. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:import href="odu2rtfCorrectInternal.xslt"/>
  <xsl:variable name="txt" select="true()"/>
</xsl:stylesheet>
