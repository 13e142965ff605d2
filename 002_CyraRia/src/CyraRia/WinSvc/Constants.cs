namespace CyraRia.WinSvc
{
    /// <summary>
    /// The texts and SQL of the operations in EntegrasyonLib.GeneralQueries.cs. In the queries, @COMPANYID and
    /// @CPERIODID stand for the company and the period: the operation puts the number in their place
    /// (GetObject does the same in the query it is sent).
    /// </summary>
    public static class Constants
    {
        public const string WrongApiKey = "Geçersiz api anahtarı: ";
        public const string APNotApproved = "Api anahtarı onaylanmadı";
        public const string EndCompany = "@COMPANYID";
        public const string EndCPeriod = "@CPERIODID";

        // Active stock cards marked for the web, with their barcodes, unit conversions and pictures
        // changed since the date (dd.MM.yyyy) that the operation puts between these two parts.
        public const string GetStockBarcodes = "SELECT S.ID AS STOCKID, S.CODE AS STOCKCODE, B.BARCODE, B.UNITID, B.EDITDATE FROM STOCKBARCODES B INNER JOIN STOCKS S ON S.ID = B.STOCKID WHERE S.COMPANYID = @COMPANYID AND S.ACTIVE = 1 AND S.WEBSTOCK = 1 AND B.EDITDATE >= CONVERT(datetime, '";
        public const string GetStockUnits = "SELECT S.ID AS STOCKID, S.CODE AS STOCKCODE, U.UNITID, U.UNITNAME, U.MULTIPLIER, U.DIVISOR, U.EDITDATE FROM STOCKUNITS U INNER JOIN STOCKS S ON S.ID = U.STOCKID WHERE S.COMPANYID = @COMPANYID AND S.ACTIVE = 1 AND S.WEBSTOCK = 1 AND U.EDITDATE >= CONVERT(datetime, '";
        public const string GetStockPictures = "SELECT S.ID AS STOCKID, S.CODE AS STOCKCODE, P.PICTUREURL, P.EDITDATE FROM STOCKPICTURES P INNER JOIN STOCKS S ON S.ID = P.STOCKID WHERE S.COMPANYID = @COMPANYID AND S.ACTIVE = 1 AND S.WEBSTOCK = 1 AND P.EDITDATE >= CONVERT(datetime, '";
        public const string ExtraQuery = "', 104)";

        // The account statement: {0} start date, {1} end date (both days included), {2} account,
        // {3} company.
        public const string GetActEx = "SELECT TRANSDATE, DUEDATE, ITEMNO, TRANSTYPE, DESCRIPTION, DEBIT, CREDIT, CURRCODE FROM ACTTRANS WHERE TRANSDATE >= CONVERT(datetime, '{0}') AND TRANSDATE < DATEADD(day, 1, CONVERT(datetime, '{1}')) AND ACTID = {2} AND COMPANYID = {3} ORDER BY TRANSDATE, ITEMNO";

        // Lots: a lot number or barcode ({1}, company {0}) gives its session number, by which the
        // lot list is then filtered, with the stock and the grade.
        public const string GetJsonLotInfoQuery = "SELECT SEANSNO FROM STOCKLOTS WHERE COMPANYID = {0} AND LOTNO = '{1}'";
        public const string Seans = "SEANSNO";
        public const string GetJsonLotInfo = "SELECT L.STOCKID, L.LOTNO, L.SEANSNO, L.GRADEID, L.QUANTITY FROM STOCKLOTS L WHERE L.COMPANYID = ";
        public const string StkFilter = " AND L.STOCKID = ";
        public const string LotIdFilter = " AND L.SEANSNO = ";
        public const string GradeIdFilter = " AND L.GRADEID = ";
        public const string GetJsonLotInfo_End = " ORDER BY L.ID";
        public const string ZERO = "0";
        public const string WordGap = " ";

        // User-defined tables (PREFIX_<document>DEF): a row refers to its document (the program's
        // LORVILIO_<document>, keyed by <document>ID) by <document>REF and is numbered by SERBESTREF
        // within it.
        public const string SerbestRef = "SERBESTREF";
        public const string Ref = "REF";
        public const string DocMainWhereFormat = "{0}REF = {1}";
        public const string DocMainQueryFormat = "SELECT * FROM LORVILIO_{0} WHERE COMPANYID = {1} AND {2}ID = {3}";
        public const string AddRecordUserDefinedTableWhereFormat = "SELECT * FROM {0} WHERE {1}REF = {2} AND SERBESTREF = {3}";
        public const string NotExistError = " kaydı bulunamadı";

        // GetObject runs only queries that begin with these.
        public const string SELECT = "SELECT";
        public const string WITH = "WITH a";
        public const string SET = "SET DAT";
        public const string SOQueryNotAllow = "Yalnızca SELECT, WITH veya SET DATEFORMAT ile başlayan sorgulara izin verilir";
        public const string ConnectionNotDefine = "Bağlantı tanımlı değil";

        public const string Update = "UPDATE ";
        public const string Set = " SET ";
        public const string BosluK = " ";

        public const string Insert3DScenes = "INSERT INTO SCENES3D (DESIGNNAME, DESIGNCODE, WORKCENTERID) VALUES ('";
        public const string Insert3DScenes_End = "', '";
        public const string Insert3DScenes_End2 = "')";
        public const string Delete3DScenes = "DELETE FROM SCENES3D WHERE DESIGNNAME = '";
        public const string W1 = "'";

        // Turkish capitals and their ASCII letters.
        public const string Ü = "Ü";
        public const string U = "U";
        public const string Ç = "Ç";
        public const string C = "C";
        public const string Ş = "Ş";
        public const string S = "S";
        public const string İ = "İ";
        public const string I = "I";
    }
}
