<?xml version="1.0" encoding="UTF-8"?>
<!-- Shows UpgradeLog.xml (Properties/Property and Event elements) as a page of two tables. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="UTF-8"/>
  <xsl:template match="/UpgradeLog">
    <html>
      <head>
        <title>Upgrade Report</title>
        <link rel="stylesheet" type="text/css" href="_UpgradeReport_Files/UpgradeReport.css"/>
      </head>
      <body>
        <h1>Upgrade Report</h1>
        <table>
          <xsl:for-each select="Properties/Property">
            <tr><td><xsl:value-of select="@Name"/></td><td><xsl:value-of select="@Value"/></td></tr>
          </xsl:for-each>
        </table>
        <h2>Files</h2>
        <table>
          <tr><th>Project</th><th>File</th><th>Result</th></tr>
          <xsl:for-each select="Event">
            <tr><td><xsl:value-of select="@Project"/></td><td><xsl:value-of select="@Source"/></td><td><xsl:value-of select="@Description"/></td></tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
