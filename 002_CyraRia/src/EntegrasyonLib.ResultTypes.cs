/*
 * Declares plain data holders nested inside EntegrasyonLib, each a set of private fields exposed
 * through get/set properties that only store and return the value. Every accessor is marked
 * NoInlining, which stops the JIT from inlining that accessor into its caller; the stored and
 * returned value is the same either way. WebStockResult, TableInfo, dplist, Companys and
 * elterminali have no constructors or field initialisers, so their strings start null and their
 * ints start at 0 until a caller assigns them. ServiceStateModel ties the types together by
 * holding connection flags, licence expiry text and a list of Companys records.
 */
using System.Collections.Generic;
using System.IO.Compression;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Dynamic;
using log4net;
using System.Security.Cryptography;
using System.Xml.Serialization;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    /// <summary>
    /// Carries one stock record whose ratios and prices are all kept as strings, so no number
    /// format is checked on assignment. A caller that needs arithmetic must parse them itself and
    /// handle null or non-numeric text. Under default Json.NET settings, the snake_case property
    /// names, not the private field names, would be the serialized keys.
    /// </summary>
    public class WebStockResult
    {
        private string _name;
        
        private string _unitname;
        
        private string _buyRatio;
        
        private string _sellRatio;
        
        private string _groupcode;
        
        private string _speccode;
        
        private string _sellPrice;
        
        private string _buyPrice;
        
        /// <summary>
        /// Each accessor reads or writes the backing field directly. NoInlining only controls JIT
        /// inlining and adds no validation, so null and empty strings are stored exactly as given.
        /// </summary>
        public string name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _name;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _name = value;
            }
        }
        
        public string unitname {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _unitname;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _unitname = value;
            }
        }
        
        /// <summary>
        /// The property is named buy_ratio while its field is _buyRatio. Code that reflects over or
        /// serializes this object sees buy_ratio, so renaming the property changes that visible
        /// name, while renaming the field does not.
        /// </summary>
        public string buy_ratio {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _buyRatio;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _buyRatio = value;
            }
        }
        
        public string sell_ratio {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _sellRatio;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _sellRatio = value;
            }
        }
        
        public string groupcode {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _groupcode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _groupcode = value;
            }
        }
        
        public string speccode {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _speccode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _speccode = value;
            }
        }
        
        /// <summary>
        /// Like the ratios, the price is text. For example, "12,50" and "12.50" are both stored
        /// unchanged, and which of them parses as a number depends on the culture the reader parses
        /// with.
        /// </summary>
        public string sell_price {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _sellPrice;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _sellPrice = value;
            }
        }
        
        public string buy_price {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _buyPrice;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _buyPrice = value;
            }
        }
    }
    
    /// <summary>
    /// Describes one column by name, type name and size. ColumnType is free text, so nothing ties
    /// it to SqlDbType or to any fixed set of values.
    /// </summary>
    public class TableInfo
    {
        private string _columnName;
        
        private string _columnType;
        
        /// <summary>
        /// If it is never assigned, the size stays 0, which a reader cannot tell apart from a
        /// column whose size was really reported as 0.
        /// </summary>
        private int _columnSize;
        
        public string ColumnName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _columnName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _columnName = value;
            }
        }
        
        public string ColumnType {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _columnType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _columnType = value;
            }
        }
        
        public int ColumnSize {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _columnSize;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _columnSize = value;
            }
        }
    }
    
    /// <summary>
    /// Holds one depot row: a numeric id plus number and name strings. Because DEPOTNO is a string
    /// rather than an int, a value such as "001" keeps its leading zeros.
    /// </summary>
    public class dplist
    {
        private int _depotId;
        
        private string _depotNo;
        
        private string _depotName;
        
        /// <summary>
        /// An unassigned DEPOTID reads as 0, the int default, since the class sets no initial
        /// value.
        /// </summary>
        public int DEPOTID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _depotId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _depotId = value;
            }
        }
        
        public string DEPOTNO {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _depotNo;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _depotNo = value;
            }
        }
        
        public string DEPOTNAME {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _depotName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _depotName = value;
            }
        }
    }
    
    /// <summary>
    /// Holds one company with its numeric id, number, name and CPERIODID.
    /// ServiceStateModel.CompanyList stores a list of these records.
    /// </summary>
    public class Companys
    {
        private int _companyId;
        
        private string _companyNo;
        
        private string _companyName;
        
        /// <summary>
        /// CPERIODID is stored next to COMPANYID with no check that the two belong together, so any
        /// pairing depends on whoever fills the object.
        /// </summary>
        private int _cPeriodId;
        
        public int COMPANYID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _companyId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _companyId = value;
            }
        }
        
        public string COMPANYNO {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _companyNo;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _companyNo = value;
            }
        }
        
        public string COMPANYNAME {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _companyName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _companyName = value;
            }
        }
        
        public int CPERIODID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _cPeriodId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _cPeriodId = value;
            }
        }
    }
    
    /// <summary>
    /// Every member of this class is a string, including the company id.
    /// </summary>
    public class elterminali
    {
        private string _companyId;
        
        private string _elTerminaliId;
        
        private string _elTerminaliNo;
        
        private string _description;
        
        /// <summary>
        /// COMPANYID is a string here but an int in Companys, so matching an elterminali to a
        /// Companys record needs a conversion. For example, comparing "5" with 5 requires int.Parse
        /// or ToString first, and int.Parse throws on null or non-numeric text.
        /// </summary>
        public string COMPANYID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _companyId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _companyId = value;
            }
        }
        
        public string ELTERMINALIID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _elTerminaliId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _elTerminaliId = value;
            }
        }
        
        public string ELTERMINALINO {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _elTerminaliNo;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _elTerminaliNo = value;
            }
        }
        
        public string DESCRIPTION {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _description;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _description = value;
            }
        }
    }
    
    public partial class ServiceStateModel
    {
        /// <summary>
        /// These flags are plain bools, so a flag that has not been assigned reads as false, the
        /// same as an explicit failure result.
        /// </summary>
        private bool _serviceConnect;
        
        private bool _sqlConnect;
        
        private bool _isValidApiKey;
        
        /// <summary>
        /// The expiry is held as text and not parsed here, so its format is whatever the setter was
        /// given. Comparing it with a date needs a parse step in the caller.
        /// </summary>
        private string _licExpireDate;
        
        private System.Collections.Generic.List<EntegrasyonLib.Companys> _companyList;
        
        private System.Collections.Generic.List<EntegrasyonLib.elterminali> _elTerminaliList;
        
        public bool ServiceConnect {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _serviceConnect;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _serviceConnect = value;
            }
        }
        
        public bool SQLConnect {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _sqlConnect;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _sqlConnect = value;
            }
        }
        
        public bool IsValidApiKey {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _isValidApiKey;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _isValidApiKey = value;
            }
        }
        
        public string LicExpireDate {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _licExpireDate;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _licExpireDate = value;
            }
        }
        
        /// <summary>
        /// The setter keeps the caller's list reference and the getter returns that same instance.
        /// Adding to or clearing the returned list therefore changes the model's contents, and
        /// assigning null stores null.
        /// </summary>
        public System.Collections.Generic.List<EntegrasyonLib.Companys> CompanyList {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _companyList;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                _companyList = value;
            }
        }
    }
}
