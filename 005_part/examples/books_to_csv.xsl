<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="text" encoding="utf-8"/>
	<xsl:template match="/">
		<xsl:text>id&#9;title&#9;author&#9;year&#10;</xsl:text>
		<xsl:for-each select="//book">
			<xsl:value-of select="@id"/><xsl:text>&#9;</xsl:text>
			<xsl:value-of select="title"/><xsl:text>&#9;</xsl:text>
			<xsl:value-of select="author"/><xsl:text>&#9;</xsl:text>
			<xsl:value-of select="year"/><xsl:text>&#10;</xsl:text>
		</xsl:for-each>
	</xsl:template>
</xsl:stylesheet>
