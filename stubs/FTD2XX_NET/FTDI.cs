namespace FTD2XX_NET { }
