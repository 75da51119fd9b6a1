<?xml version="1.0" encoding="utf-8"?>
<!-- The default view for export and print: corrections and their annotations, no markers. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:import href="odu_client.xslt"/>
</xsl:stylesheet>
