/*
 * Plain data holder with four integer identifiers and a string series number. Each upper-case
 * property reads and writes its own private field, with no checks or conversion. The public
 * parameterless constructor lets XmlSerializer and similar tools create an instance and then fill
 * it through the setters.
 */
using System.Xml.Serialization;

public class SeriesList
{
    private int stockId;

    private int itemNo;

    private int depotId;

    private int stockSeriesId;

    private string seriesNo;

    public int STOCKID
    {
        get
        {
            return this.stockId;
        }
        set
        {
            this.stockId = value;
        }
    }

    public int ITEMNO
    {
        get
        {
            return this.itemNo;
        }
        set
        {
            this.itemNo = value;
        }
    }

    public int DEPOTID
    {
        get
        {
            return this.depotId;
        }
        set
        {
            this.depotId = value;
        }
    }

    public int STOCKSERIESID
    {
        get
        {
            return this.stockSeriesId;
        }
        set
        {
            this.stockSeriesId = value;
        }
    }

    public string SERIESNO
    {
        get
        {
            return this.seriesNo;
        }
        set
        {
            this.seriesNo = value;
        }
    }

    public SeriesList()
    {
    }
}
