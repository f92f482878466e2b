<?xml version="1.0" encoding="utf-8"?>
<!-- Grid-style customer report: one table row per customer. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html"/>
  <xsl:template match="/">
    <html>
      <body>
        <h3>Customers (<xsl:value-of select="count(customers/customer)"/>)</h3>
        <table border="1" width="100%">
          <tr>
            <th>ID</th><th>Company</th><th>Contact</th><th>Title</th><th>Address</th>
            <th>City</th><th>Postal code</th><th>Country</th><th>Phone</th>
          </tr>
          <xsl:for-each select="customers/customer">
            <tr>
              <td><xsl:value-of select="@id"/></td>
              <td><b><xsl:value-of select="company"/></b></td>
              <td><xsl:value-of select="contact"/></td>
              <td><i><xsl:value-of select="title"/></i></td>
              <td><xsl:value-of select="address"/></td>
              <td><xsl:value-of select="city"/></td>
              <td><xsl:value-of select="postalcode"/></td>
              <td><xsl:value-of select="country"/></td>
              <td><xsl:value-of select="phone"/></td>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
