<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="xml" encoding="utf-8" indent="yes"/>
	<xsl:template match="/">
		<titles>
			<xsl:for-each select="//book">
				<title lang="{@lang}"><xsl:value-of select="title"/></title>
			</xsl:for-each>
		</titles>
	</xsl:template>
</xsl:stylesheet>
