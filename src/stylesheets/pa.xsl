<!-- Plain stand-in for Agenzia delle Entrate's sheet for PA invoices. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:template match="/"><html><body>
<h1>FatturaPA</h1>
<p>Numero <xsl:value-of select="//DatiGeneraliDocumento/Numero"/> del <xsl:value-of select="//DatiGeneraliDocumento/Data"/></p>
<p>Cedente: <xsl:value-of select="//CedentePrestatore//Anagrafica"/></p>
<p>Cessionario: <xsl:value-of select="//CessionarioCommittente//Anagrafica"/></p>
<xsl:for-each select="//DettaglioLinee"><p><xsl:value-of select="Descrizione"/>: <xsl:value-of select="PrezzoTotale"/></p></xsl:for-each>
<p>Totale: <xsl:value-of select="//ImportoTotaleDocumento"/></p>
</body></html></xsl:template>
</xsl:stylesheet>
