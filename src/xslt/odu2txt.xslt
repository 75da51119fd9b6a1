<?xml version="1.0" encoding="utf-8"?>
<!-- The corrected plain text of a fragment (the words of the word-order window). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:import href="odu2txtCorrect.xslt"/>
</xsl:stylesheet>
