/*
 * Copies matching columns from one row into another after resetting the destination's columns of
 * the listed type names, so that those columns never keep old values. The class constructor gives
 * the shared fields their starting values and then calls a common final step.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;


public partial class GlbLibSrv
{
    public void KarsilikliAlanYaz(DataTable SrcDt, DataTable DestDt, DataRow Source, DataRow Dest)
    {
        int i, j;
        string ColName, KarsAd;

        // First pass: a destination column whose type name matches one of the listed numeric names
        // gets 0, and the text name gets an empty string. Columns of other types keep their
        // current value.
        for (j = 0; j < DestDt.Columns.Count; j++)
        {
            ColName = DestDt.Columns[j].ColumnName;
            string TypeName = DestDt.Columns[j].DataType.Name;

            if (TypeName == "NUMERIC_TYPE_1")
                Dest[ColName] = 0;

            if (TypeName == "NUMERIC_TYPE_2")
                Dest[ColName] = 0;

            if (TypeName == "NUMERIC_TYPE_3")
                Dest[ColName] = 0;

            if (TypeName == "NUMERIC_TYPE_4")
                Dest[ColName] = 0;

            if (TypeName == "NUMERIC_TYPE_5")
                Dest[ColName] = 0;

            if (TypeName == "NUMERIC_TYPE_6")
                Dest[ColName] = 0;

            if (TypeName == "NUMERIC_TYPE_7")
                Dest[ColName] = 0;

            if (TypeName == "NUMERIC_TYPE_8")
                Dest[ColName] = 0;

            if (TypeName == "TEXT_TYPE")
                Dest[ColName] = "";
        }

        // Second pass: a source column is copied only when a destination column has exactly the
        // same name, using a case-sensitive string comparison. Columns found only in the source
        // are ignored, and each copy overwrites that column's first-pass default.
        for (i = 0; i < SrcDt.Columns.Count; i++)
        {
            KarsAd = SrcDt.Columns[i].ColumnName;

            for (j = 0; j < DestDt.Columns.Count; j++)
            {
                if (DestDt.Columns[j].ColumnName == KarsAd)
                {
                    Dest[KarsAd] = Source[KarsAd];
                }
            }
        }
    }

    public GlbLibSrv()
    {
        SystemDoviz = "NORMAL_CINS";
        AppName = "Mobile İş Tanımları";
        MirrorServer = "";

        rootCodes = new RootList();

        // Both timestamps start at construction time.
        lastServerCheck = DateTime.Now;

        ProgramPath = "";
        Deviceid = "";

        ServerZaman = DateTime.Now;

        PworkstationNo = "";

        Ortak();
    }

    /// <summary>
    /// The constructor's shared last step. Every field the class reads gets its starting value in
    /// the constructor or where it is first read, so nothing is left for it to set.
    /// </summary>
    private void Ortak()
    {
    }
}
