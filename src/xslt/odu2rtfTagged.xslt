<?xml version="1.0" encoding="utf-8"?>
<!-- The editor's default view: odu_client.xslt with the markers of tt.cs. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:import href="odu_client.xslt"/>
  <xsl:variable name="view" select="'tagged'"/>
</xsl:stylesheet>
