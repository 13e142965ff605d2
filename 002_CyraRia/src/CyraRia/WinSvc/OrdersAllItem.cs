/*
 * Holds one order line as a flat record whose public properties each read or write a private
 * backing field, with no checks, conversions or side effects, so a get returns exactly what the
 * last set stored. No member reads another, so there is no required call order and no state shared
 * beyond each instance's own fields. Every property but measureunit carries a Description
 * attribute with Turkish label text, and all carry DataMember so data-contract serialization and
 * reflection-based tools can find them. companyid, cperiodid and itemno default to 0, while the
 * nullable and string members default to null until assigned.
 */
namespace CyraRia.WinSvc {
    
    
    /// <summary>
    /// Sipariş kalemi bilgileri
    /// </summary>
    public class OrdersAllItem {
        
        /// <summary>
        /// A plain int rather than int?, so an instance that was never given a company reads back
        /// 0. Code that must tell an unset value from a real id of 0 cannot do so from this field
        /// alone.
        /// </summary>
        private int companyidField;
        /// <summary>
        /// With companyidField and itemnoField, this is one of three value-type fields in the class
        /// that can never be null. Every other field is either Nullable or a string.
        /// </summary>
        private int cperiodidField;
        /// <summary>
        /// Kept as a string rather than a number, so a receipt id keeps any leading zeros or
        /// letters exactly as given. It starts as null, and the setter also accepts null or empty
        /// text.
        /// </summary>
        private string receiptidField;
        /// <summary>
        /// A 16-bit short, so the line number ranges from -32768 to 32767. In an unchecked context,
        /// casting the int 32768 to short wraps it to -32768.
        /// </summary>
        private short itemnoField;
        private string actioncodeField;
        /// <summary>
        /// Nullable short, so "no type given" (null) is distinct from type 0. Reading .Value while
        /// it is null throws InvalidOperationException.
        /// </summary>
        private System.Nullable<short> itemtypeField;
        /// <summary>
        /// stockidField, exprevidField and fixtureidField are independent nullable ints, so a line
        /// can carry none, one or several of them. The class does not require that exactly one of
        /// them is set.
        /// </summary>
        private System.Nullable<int> stockidField;
        private System.Nullable<int> exprevidField;
        private System.Nullable<int> fixtureidField;
        /// <summary>
        /// The string fields from here to transcodeField start as null and take any length. No
        /// trimming, case folding or length limit is applied on set.
        /// </summary>
        private string barcodeField;
        private string descriptionField;
        private string fullcontField;
        private string groupcodeField;
        private string speccode1Field;
        private string speccode2Field;
        private string transcodeField;
        /// <summary>
        /// Quantities and prices from here are double, while currpricetransField and totalField are
        /// decimal, and C# needs an explicit cast in both directions between the two types. Double
        /// arithmetic is binary: 0.1 * 3 gives 0.30000000000000004 as a double but exactly 0.3 as a
        /// decimal.
        /// </summary>
        private System.Nullable<double> qtransField;
        private System.Nullable<double> priceField;
        private System.Nullable<double> currpriceField;
        /// <summary>
        /// An explicit cast of a double such as price into this decimal throws OverflowException
        /// when the double is NaN, infinity, or larger than decimal's limit of about 7.9e28.
        /// </summary>
        private System.Nullable<decimal> currpricetransField;
        /// <summary>
        /// Nullable decimal arithmetic uses lifted operators: when either operand is null the
        /// result is null. For example, total + 5m with total unset gives null, not 5.
        /// </summary>
        private System.Nullable<decimal> totalField;
        private string currcodeField;
        /// <summary>
        /// The rate date is free text with no parse or format check. Ordinal comparison of two such
        /// strings follows the characters, not the calendar, unless every value uses one
        /// fixed-width, year-first layout.
        /// </summary>
        private string currdateField;
        /// <summary>
        /// A double, so 100.0 / currexc with a rate of 0 gives Infinity instead of throwing. A null
        /// rate makes any lifted product or quotient null.
        /// </summary>
        private System.Nullable<double> currexcField;
        private System.Nullable<double> currtotalField;
        private System.Nullable<int> gradeidField;
        /// <summary>
        /// quantityField through fquantity3Field are six independent nullable doubles. None is
        /// derived from another, so keeping them consistent is left to the code that sets them.
        /// </summary>
        private System.Nullable<double> quantityField;
        private System.Nullable<double> quantity2Field;
        private System.Nullable<double> quantity3Field;
        private System.Nullable<double> fquantityField;
        private System.Nullable<double> fquantity2Field;
        private System.Nullable<double> fquantity3Field;
        /// <summary>
        /// quantitytransField is double while unitidtransField below is short. The two travel side
        /// by side but nothing links them.
        /// </summary>
        private System.Nullable<double> quantitytransField;
        /// <summary>
        /// A short, whereas unitidField is an int. Moving an int unit id here needs a cast, and in
        /// an unchecked context 40000 becomes -25536 (40000 - 65536).
        /// </summary>
        private System.Nullable<short> unitidtransField;
        /// <summary>
        /// The cost price is a double and is not compared with price or netprice anywhere in the
        /// class.
        /// </summary>
        private System.Nullable<double> costpriceField;
        private System.Nullable<int> depotidField;
        /// <summary>
        /// Six separate nullable decimal discount slots. Nothing in the class adds them into
        /// discounttotalField or subtracts them from totalField.
        /// </summary>
        private System.Nullable<decimal> discount1Field;
        private System.Nullable<decimal> discount2Field;
        private System.Nullable<decimal> discount3Field;
        private System.Nullable<decimal> discount4Field;
        private System.Nullable<decimal> discount5Field;
        private System.Nullable<decimal> discount6Field;
        /// <summary>
        /// The due date is held as text like the other date fields, so an invalid or empty date is
        /// stored as given.
        /// </summary>
        private string duedateField;
        /// <summary>
        /// netpriceField is a double while nettotalField is a decimal. A line's net price and net
        /// total therefore use different numeric types.
        /// </summary>
        private System.Nullable<double> netpriceField;
        /// <summary>
        /// The class does not decide whether this holds a percentage such as 18 or a fraction such
        /// as 0.18. It stores the decimal as passed.
        /// </summary>
        private System.Nullable<decimal> vatField;
        /// <summary>
        /// A three-state flag: true, false or null. With a null value, both vatinout == true and
        /// vatinout == false evaluate to false.
        /// </summary>
        private System.Nullable<bool> vatinoutField;
        private System.Nullable<decimal> taxprivateField;
        private System.Nullable<decimal> taxprivatetotalField;
        /// <summary>
        /// vattotalField, discounttotalField and discounttotaloutvatField are stored totals, not
        /// computed ones, so they stay unchanged when vat or the discount slots change.
        /// </summary>
        private System.Nullable<decimal> vattotalField;
        private System.Nullable<decimal> discounttotalField;
        private System.Nullable<decimal> discounttotaloutvatField;
        private System.Nullable<int> employeeidField;
        private System.Nullable<int> unitidField;
        /// <summary>
        /// The net total is set directly; it is not recalculated from totalField, the discounts or
        /// the VAT total.
        /// </summary>
        private System.Nullable<decimal> nettotalField;
        private string qtyselectField;
        /// <summary>
        /// A nullable bool, so besides true and false, null marks "not specified".
        /// GetValueOrDefault() reads that as false.
        /// </summary>
        private System.Nullable<bool> notconvertunitField;
        private string poskasaField;
        private string poskasiyerField;
        /// <summary>
        /// The POS department is a nullable int, while the POS register and cashier next to it are
        /// strings.
        /// </summary>
        private System.Nullable<int> posdepartmanField;
        private string partynoField;
        private System.Nullable<double> interestrateField;
        private System.Nullable<double> dquantityField;
        private System.Nullable<int> projectidField;
        private System.Nullable<int> acccostcenteridField;
        /// <summary>
        /// The status is a nullable short with no list of allowed values in the class. Any short,
        /// or null, is accepted.
        /// </summary>
        private System.Nullable<short> statusField;
        private System.Nullable<int> stockpricetypeidField;
        private System.Nullable<bool> priceactField;
        private System.Nullable<double> varunitvalueField;
        private System.Nullable<int> budgetidField;
        /// <summary>
        /// A decimal, while currtotalField is a double, so the currency total and the currency
        /// discount total cannot be combined without an explicit cast.
        /// </summary>
        private System.Nullable<decimal> discountcurrtotalField;
        /// <summary>
        /// The three takeup values are nullable decimals kept as given. No multiplication or
        /// division between them happens here.
        /// </summary>
        private System.Nullable<decimal> takeupmultitemField;
        private System.Nullable<decimal> takeupdivitemField;
        private System.Nullable<decimal> takeuptaxsumitemField;
        /// <summary>
        /// Six free-text reserve slots with no meaning fixed by the class. Each is null until set.
        /// </summary>
        private string rezerve1Field;
        private string rezerve2Field;
        private string rezerve3Field;
        private string rezerve4Field;
        private string rezerve5Field;
        private string rezerve6Field;
        /// <summary>
        /// gramsField and widthField are nullable doubles, so fractional measures such as 80.5 are
        /// kept exactly as passed.
        /// </summary>
        private System.Nullable<double> gramsField;
        private System.Nullable<double> widthField;
        /// <summary>
        /// The three price-difference values are independent doubles. Setting the per-unit or unit
        /// value does not update diffpricetotalField.
        /// </summary>
        private System.Nullable<double> diffpriceperField;
        private System.Nullable<double> diffpriceunitField;
        private System.Nullable<double> diffpricetotalField;
        /// <summary>
        /// Held as a double. Nothing restricts it to negative numbers despite its name.
        /// </summary>
        private System.Nullable<double> minuscostField;
        private System.Nullable<int> storehouseidField;
        private System.Nullable<int> vehicleidField;
        /// <summary>
        /// Nothing checks that the end count is at least the start count. A difference such as
        /// 1500.5 - 1200 = 300.5 is left for callers to work out.
        /// </summary>
        private System.Nullable<double> vehiclecountstartField;
        private System.Nullable<double> vehiclecountendField;
        private System.Nullable<int> pprotreeidField;
        /// <summary>
        /// babscheckField and otvrateField are both nullable bools. Although otvrate's description
        /// speaks of a rate, it holds only true, false or null.
        /// </summary>
        private System.Nullable<bool> babscheckField;
        private System.Nullable<bool> otvrateField;
        private string packingtypecodeField;
        /// <summary>
        /// The packing id is a string, unlike the int ids elsewhere in the class.
        /// </summary>
        private string packingidField;
        /// <summary>
        /// A nullable int, unlike the double quantities above, so a fractional package count such
        /// as 2.5 cannot be stored.
        /// </summary>
        private System.Nullable<int> pquantityField;
        private string description2Field;
        private System.Nullable<double> fobtotalField;
        /// <summary>
        /// A nullable short, so the multiplier holds whole numbers from -32768 to 32767 or null.
        /// </summary>
        private System.Nullable<short> multiplierField;
        private string countryField;
        /// <summary>
        /// The four audit fields are filled only by callers. No setter in the class records who
        /// changed a value or when.
        /// </summary>
        private System.Nullable<int> insertuseridField;
        private string insertdateField;
        private System.Nullable<int> edituseridField;
        private string editdateField;
        /// <summary>
        /// The last backing field. Like the other ids it is a nullable int that defaults to null.
        /// </summary>
        private System.Nullable<int> glbalertidField;
        
        /// <summary>
        /// Şirket ID'si
        /// </summary>
        [System.ComponentModel.Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int companyid {
            // NoInlining keeps each accessor a separate method in the JIT's output, so a stack
            // trace or profiler shows the getter or setter as its own frame. Every explicit
            // accessor in the class carries the same attribute.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the stored int unchanged; an instance built without setting companyid
                // returns 0.
                return this.companyidField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Stores any int, including 0 and negative values, with no range check and no
                // change notification.
                this.companyidField = value;
            }
        }
        
        /// <summary>
        /// Dönem ID'si
        /// </summary>
        [System.ComponentModel.Description("Dönem ID\'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int cperiodid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Because the type is int rather than int?, a serializer writing an unset instance
                // sees the value 0 rather than null.
                return this.cperiodidField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.cperiodidField = value;
            }
        }
        
        /// <summary>
        /// Fiş ID'si
        /// </summary>
        [System.ComponentModel.Description("Fiş ID\'si. Kalemin ait olduğu fiş numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string receiptid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the same string reference that was stored. Strings are immutable, so a
                // caller cannot change the stored receipt id through it.
                return this.receiptidField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.receiptidField = value;
            }
        }
        
        /// <summary>
        /// Kalem sıra numarası
        /// </summary>
        [System.ComponentModel.Description("Kalem sıra numarası. Fişteki kalemin sıra numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short itemno {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.itemnoField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Callers holding an int must cast to short to assign here. Values outside -32768
                // to 32767 wrap in an unchecked context.
                this.itemnoField = value;
            }
        }
        
        /// <summary>
        /// Aksiyon kodu
        /// </summary>
        [System.ComponentModel.Description("Aksiyon kodu. Kalemin işlem türü kodu.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string actioncode {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Null until set. Comparing it with == against a code string gives false, while
                // calling a method such as Trim on a null value throws NullReferenceException.
                return this.actioncodeField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.actioncodeField = value;
            }
        }
        
        /// <summary>
        /// Kalem tipi
        /// </summary>
        [System.ComponentModel.Description("Kalem tipi. Kalemin türünü belirtir.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> itemtype {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // GetValueOrDefault() on this nullable short returns 0 when nothing was set, while
                // .Value throws in that case.
                return this.itemtypeField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.itemtypeField = value;
            }
        }
        
        /// <summary>
        /// Stok ID'si
        /// </summary>
        [System.ComponentModel.Description("Stok ID\'si. Kalemin ait olduğu stok numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> stockid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Lifted comparisons treat a null value specially: with stockid null, stockid == 5
                // is false, stockid != 5 is true and stockid > 0 is false.
                return this.stockidField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.stockidField = value;
            }
        }
        
        /// <summary>
        /// Önceki fiş ID'si
        /// </summary>
        [System.ComponentModel.Description("Önceki fiş ID\'si. Kalemin önceki fiş numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> exprevid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.exprevidField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Accepts null to clear the reference, as well as any int value.
                this.exprevidField = value;
            }
        }
        
        /// <summary>
        /// Demirbaş ID'si
        /// </summary>
        [System.ComponentModel.Description("Demirbaş ID\'si. Kalemin ait olduğu demirbaş numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> fixtureid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.fixtureidField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // A plain int converts implicitly to int? on assignment. Reading it back into an
                // int needs .Value, a cast or GetValueOrDefault().
                this.fixtureidField = value;
            }
        }
        
        /// <summary>
        /// Barkod
        /// </summary>
        [System.ComponentModel.Description("Barkod. Kalemin barkod numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string barcode {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The barcode stays as text, so a code such as 0012 keeps all four characters;
                // parsing it to a number would drop the leading zeros.
                return this.barcodeField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.barcodeField = value;
            }
        }
        
        /// <summary>
        /// Açıklama
        /// </summary>
        [System.ComponentModel.Description("Açıklama. Kaleme ait açıklama bilgisi.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string description {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null when no description was set, so string concatenation with it yields
                // only the other operand, while Length would throw.
                return this.descriptionField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.descriptionField = value;
            }
        }
        
        /// <summary>
        /// Tam içerik
        /// </summary>
        [System.ComponentModel.Description("Tam içerik. Kalemin tam içerik bilgisi.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fullcont {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // fullcont is returned exactly as stored, with no trimming or length cut.
                return this.fullcontField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.fullcontField = value;
            }
        }
        
        /// <summary>
        /// Grup kodu
        /// </summary>
        [System.ComponentModel.Description("Grup kodu. Kalemin ait olduğu grup kodu.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string groupcode {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // C# string == is ordinal and case-sensitive, so a group code "A" does not equal
                // "a" when callers compare with ==.
                return this.groupcodeField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.groupcodeField = value;
            }
        }
        
        /// <summary>
        /// Özel kod 1
        /// </summary>
        [System.ComponentModel.Description("Özel kod 1. Kaleme ait birinci özel kod.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string speccode1 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // speccode1 and speccode2 are separate slots. Setting one leaves the other
                // untouched.
                return this.speccode1Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.speccode1Field = value;
            }
        }
        
        /// <summary>
        /// Özel kod 2
        /// </summary>
        [System.ComponentModel.Description("Özel kod 2. Kaleme ait ikinci özel kod.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string speccode2 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.speccode2Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.speccode2Field = value;
            }
        }
        
        /// <summary>
        /// İşlem kodu
        /// </summary>
        [System.ComponentModel.Description("İşlem kodu. Kalemin işlem türü kodu.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string transcode {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // transcode is returned as stored and is not checked against actioncode.
                return this.transcodeField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.transcodeField = value;
            }
        }
        
        /// <summary>
        /// İşlem miktarı
        /// </summary>
        [System.ComponentModel.Description("İşlem miktarı. Kalemin işlem miktarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> qtrans {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // A double can hold NaN and infinity, so a value such as 0.0 / 0.0 is stored here
                // and returned without error.
                return this.qtransField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.qtransField = value;
            }
        }
        
        /// <summary>
        /// Fiyat
        /// </summary>
        [System.ComponentModel.Description("Fiyat. Kalemin birim fiyatı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> price {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Nothing ties price to quantity or total: setting price 2.5 and quantity 4 does
                // not set total to 10.
                return this.priceField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.priceField = value;
            }
        }
        
        /// <summary>
        /// Dövizli fiyat
        /// </summary>
        [System.ComponentModel.Description("Dövizli fiyat. Kalemin döviz cinsinden fiyatı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> currprice {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The currency price is a double that is independent of price and currexc. No
                // conversion between them happens here.
                return this.currpriceField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.currpriceField = value;
            }
        }
        
        /// <summary>
        /// Dövizli işlem fiyatı
        /// </summary>
        [System.ComponentModel.Description("Dövizli işlem fiyatı. Kalemin dövizli işlem fiyatı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> currpricetrans {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // A decimal keeps 28 to 29 significant digits in base ten, so amounts such as 0.1
                // are stored exactly, unlike the double currprice.
                return this.currpricetransField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.currpricetransField = value;
            }
        }
        
        /// <summary>
        /// Toplam tutar
        /// </summary>
        [System.ComponentModel.Description("Toplam tutar. Kalemin toplam tutarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> total {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the stored total, which may be null even when price and quantity are
                // set.
                return this.totalField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.totalField = value;
            }
        }
        
        /// <summary>
        /// Para birimi kodu
        /// </summary>
        [System.ComponentModel.Description("Para birimi kodu. Kalemin işlem gördüğü para birimi.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string currcode {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The currency code is free text; nothing in the class checks its length or known
                // values.
                return this.currcodeField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.currcodeField = value;
            }
        }
        
        /// <summary>
        /// Kur tarihi
        /// </summary>
        [System.ComponentModel.Description("Kur tarihi. Kalemin döviz kuru tarihi.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string currdate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the raw date text; any parsing into a date type happens outside this
                // class.
                return this.currdateField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.currdateField = value;
            }
        }
        
        /// <summary>
        /// Döviz kuru
        /// </summary>
        [System.ComponentModel.Description("Döviz kuru. Kalemin işlemdeki döviz kuru.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> currexc {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the stored rate. A rate of 0 still counts as HasValue true, unlike null.
                return this.currexcField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.currexcField = value;
            }
        }
        
        /// <summary>
        /// Döviz toplamı
        /// </summary>
        [System.ComponentModel.Description("Döviz toplamı. Kalemin döviz cinsinden toplamı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> currtotal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Turning the decimal total into this double, or the reverse, needs an explicit
                // cast; the conversion from decimal to double can lose digits beyond about 15 to
                // 17 significant figures.
                return this.currtotalField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.currtotalField = value;
            }
        }
        
        /// <summary>
        /// Kalite ID'si
        /// </summary>
        [System.ComponentModel.Description("Kalite ID\'si. Kalemin kalite numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> gradeid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // gradeid is null until set and accepts any int.
                return this.gradeidField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.gradeidField = value;
            }
        }
        
        /// <summary>
        /// Miktar
        /// </summary>
        [System.ComponentModel.Description("Miktar. Kalemin miktarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> quantity {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // No sign check is made, so negative quantities such as -3 are stored as given.
                return this.quantityField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.quantityField = value;
            }
        }
        
        /// <summary>
        /// İkinci miktar
        /// </summary>
        [System.ComponentModel.Description("İkinci miktar. Kalemin ikinci miktarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> quantity2 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // quantity2 is kept apart from quantity; setting one never changes the other.
                return this.quantity2Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.quantity2Field = value;
            }
        }
        
        /// <summary>
        /// Üçüncü miktar
        /// </summary>
        [System.ComponentModel.Description("Üçüncü miktar. Kalemin üçüncü miktarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> quantity3 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // quantity3 follows the same pattern: an independent nullable double.
                return this.quantity3Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.quantity3Field = value;
            }
        }
        
        /// <summary>
        /// Fiziki miktar
        /// </summary>
        [System.ComponentModel.Description("Fiziki miktar. Kalemin fiziki miktarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> fquantity {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // fquantity is a separate nullable double; it is not copied from or compared with
                // quantity.
                return this.fquantityField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.fquantityField = value;
            }
        }
        
        /// <summary>
        /// İkinci fiziki miktar
        /// </summary>
        [System.ComponentModel.Description("İkinci fiziki miktar. Kalemin ikinci fiziki miktarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> fquantity2 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // fquantity2 is read back exactly as set, including null.
                return this.fquantity2Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.fquantity2Field = value;
            }
        }
        
        /// <summary>
        /// Üçüncü fiziki miktar
        /// </summary>
        [System.ComponentModel.Description("Üçüncü fiziki miktar. Kalemin üçüncü fiziki miktarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> fquantity3 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // fquantity3 is read back exactly as set, including null.
                return this.fquantity3Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.fquantity3Field = value;
            }
        }
        
        /// <summary>
        /// İşlem miktarı
        /// </summary>
        [System.ComponentModel.Description("İşlem miktarı. Kalemin işlemdeki miktarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> quantitytrans {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // quantitytrans is independent of qtrans and quantity; the class keeps all three
                // without relating them.
                return this.quantitytransField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.quantitytransField = value;
            }
        }
        
        /// <summary>
        /// İşlem birim ID'si
        /// </summary>
        [System.ComponentModel.Description("İşlem birim ID\'si. Kalemin işlemdeki birim numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> unitidtrans {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns a short, so assigning it to an int widens implicitly with no loss, while
                // the opposite direction needs a cast.
                return this.unitidtransField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.unitidtransField = value;
            }
        }
        
        /// <summary>
        /// Maliyet fiyatı
        /// </summary>
        [System.ComponentModel.Description("Maliyet fiyatı. Kalemin maliyet fiyatı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> costprice {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the cost price as stored; NaN and infinity would also come back
                // unchanged.
                return this.costpriceField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.costpriceField = value;
            }
        }
        
        /// <summary>
        /// Depo ID'si
        /// </summary>
        [System.ComponentModel.Description("Depo ID\'si. Kalemin ait olduğu depo numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> depotid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // depotid and storehouseid are separate fields, so a line may carry either, both
                // or neither.
                return this.depotidField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.depotidField = value;
            }
        }
        
        /// <summary>
        /// Birinci indirim tutarı
        /// </summary>
        [System.ComponentModel.Description("Birinci indirim tutarı. Kalemin birinci indirim tutarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> discount1 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // With discount1 = 5 and discount2 = null, discount1 + discount2 is null, while
                // (discount1 ?? 0m) + (discount2 ?? 0m) is 5.
                return this.discount1Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.discount1Field = value;
            }
        }
        
        /// <summary>
        /// İkinci indirim tutarı
        /// </summary>
        [System.ComponentModel.Description("İkinci indirim tutarı. Kalemin ikinci indirim tutarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> discount2 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // discount2 is returned as stored, with no rounding applied.
                return this.discount2Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.discount2Field = value;
            }
        }
        
        /// <summary>
        /// Üçüncü indirim tutarı
        /// </summary>
        [System.ComponentModel.Description("Üçüncü indirim tutarı. Kalemin üçüncü indirim tutarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> discount3 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // discount3 is returned as stored, with no rounding applied.
                return this.discount3Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.discount3Field = value;
            }
        }
        
        /// <summary>
        /// Dördüncü indirim tutarı
        /// </summary>
        [System.ComponentModel.Description("Dördüncü indirim tutarı. Kalemin dördüncü indirim tutarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> discount4 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // discount4 is returned as stored, with no rounding applied.
                return this.discount4Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.discount4Field = value;
            }
        }
        
        /// <summary>
        /// Beşinci indirim tutarı
        /// </summary>
        [System.ComponentModel.Description("Beşinci indirim tutarı. Kalemin beşinci indirim tutarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> discount5 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // discount5 is returned as stored, with no rounding applied.
                return this.discount5Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.discount5Field = value;
            }
        }
        
        /// <summary>
        /// Altıncı indirim tutarı
        /// </summary>
        [System.ComponentModel.Description("Altıncı indirim tutarı. Kalemin altıncı indirim tutarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> discount6 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // discount6 is the last of the six slots; none of them is limited to a range such
                // as 0 to 100.
                return this.discount6Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.discount6Field = value;
            }
        }
        
        /// <summary>
        /// Vade tarihi
        /// </summary>
        [System.ComponentModel.Description("Vade tarihi. Kalemin vade tarihi.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string duedate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the due date text as stored; an empty string and null are different
                // values here.
                return this.duedateField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.duedateField = value;
            }
        }
        
        /// <summary>
        /// Net fiyat
        /// </summary>
        [System.ComponentModel.Description("Net fiyat. Kalemin net fiyatı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> netprice {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The net price is a double read back as set; it is not derived from price and
                // discounts.
                return this.netpriceField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.netpriceField = value;
            }
        }
        
        /// <summary>
        /// KDV oranı
        /// </summary>
        [System.ComponentModel.Description("KDV oranı. Kalemin KDV oranı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> vat {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the VAT value exactly; decimal keeps trailing zeros of scale, so 18.00m
                // and 18m compare equal but can print differently.
                return this.vatField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.vatField = value;
            }
        }
        
        /// <summary>
        /// KDV dahil mi
        /// </summary>
        [System.ComponentModel.Description("KDV dahil mi. Kalemin KDV dahil olup olmadığı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> vatinout {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null when no inclusion mode was given, and code reading it must handle
                // that third state.
                return this.vatinoutField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.vatinoutField = value;
            }
        }
        
        /// <summary>
        /// Özel vergi tutarı
        /// </summary>
        [System.ComponentModel.Description("Özel vergi tutarı. Kalemin özel vergi tutarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> taxprivate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // taxprivate is a nullable decimal stored as given.
                return this.taxprivateField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.taxprivateField = value;
            }
        }
        
        /// <summary>
        /// Özel vergi toplamı
        /// </summary>
        [System.ComponentModel.Description("Özel vergi toplamı. Kalemin özel vergi toplamı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> taxprivatetotal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // taxprivatetotal is not computed from taxprivate and quantity; it is set on its
                // own.
                return this.taxprivatetotalField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.taxprivatetotalField = value;
            }
        }
        
        /// <summary>
        /// KDV toplamı
        /// </summary>
        [System.ComponentModel.Description("KDV toplamı. Kalemin KDV toplamı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> vattotal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // vattotal is not recomputed when vat or total changes.
                return this.vattotalField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.vattotalField = value;
            }
        }
        
        /// <summary>
        /// İndirim toplamı
        /// </summary>
        [System.ComponentModel.Description("İndirim toplamı. Kalemin toplam indirim tutarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> discounttotal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // discounttotal is a stored value and may disagree with the sum of discount1 to
                // discount6.
                return this.discounttotalField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.discounttotalField = value;
            }
        }
        
        /// <summary>
        /// KDV hariç indirim toplamı
        /// </summary>
        [System.ComponentModel.Description("KDV hariç indirim toplamı. Kalemin KDV hariç indirim toplamı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> discounttotaloutvat {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // discounttotaloutvat is a separate stored value, unrelated in code to
                // discounttotal.
                return this.discounttotaloutvatField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.discounttotaloutvatField = value;
            }
        }
        
        /// <summary>
        /// Çalışan ID'si
        /// </summary>
        [System.ComponentModel.Description("Çalışan ID\'si. Kalemi işleyen personelin numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> employeeid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // employeeid is null until set.
                return this.employeeidField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.employeeidField = value;
            }
        }
        
        /// <summary>
        /// Birim ID'si
        /// </summary>
        [System.ComponentModel.Description("Birim ID\'si. Kalemin birim numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> unitid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // unitid is an int?, wider than the short unitidtrans; the two are not kept in
                // step.
                return this.unitidField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.unitidField = value;
            }
        }
        
        /// <summary>
        /// Net toplam
        /// </summary>
        [System.ComponentModel.Description("Net toplam. Kalemin net toplam tutarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> nettotal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the stored net total, null if never set.
                return this.nettotalField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.nettotalField = value;
            }
        }
        
        /// <summary>
        /// Miktar seçimi
        /// </summary>
        [System.ComponentModel.Description("Miktar seçimi. Kalemin miktar seçimi bilgisi.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string qtyselect {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // qtyselect is free text with no fixed set of values in this class.
                return this.qtyselectField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.qtyselectField = value;
            }
        }
        
        /// <summary>
        /// Birim dönüşümü yapılmasın mı
        /// </summary>
        [System.ComponentModel.Description("Birim dönüşümü yapılmasın mı. Kalemin birim dönüşümü durumu.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> notconvertunit {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null, true or false; null is not turned into false here.
                return this.notconvertunitField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.notconvertunitField = value;
            }
        }
        
        /// <summary>
        /// POS kasa kodu
        /// </summary>
        [System.ComponentModel.Description("POS kasa kodu. Kalemin POS kasa kodu.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string poskasa {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // poskasa is text, returned as stored.
                return this.poskasaField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.poskasaField = value;
            }
        }
        
        /// <summary>
        /// POS kasiyer kodu
        /// </summary>
        [System.ComponentModel.Description("POS kasiyer kodu. Kalemin POS kasiyer kodu.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string poskasiyer {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // poskasiyer is text, returned as stored.
                return this.poskasiyerField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.poskasiyerField = value;
            }
        }
        
        /// <summary>
        /// POS departman ID'si
        /// </summary>
        [System.ComponentModel.Description("POS departman ID\'si. Kalemin POS departman numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> posdepartman {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns a nullable int, unlike the string register and cashier codes next to it.
                return this.posdepartmanField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.posdepartmanField = value;
            }
        }
        
        /// <summary>
        /// Parti numarası
        /// </summary>
        [System.ComponentModel.Description("Parti numarası. Kalemin parti numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string partyno {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The party number is text, so values with letters or leading zeros are kept
                // intact.
                return this.partynoField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.partynoField = value;
            }
        }
        
        /// <summary>
        /// Faiz oranı
        /// </summary>
        [System.ComponentModel.Description("Faiz oranı. Kalemin faiz oranı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> interestrate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The interest rate is a double with no range limit; whether 5 or 0.05 means five
                // percent is not fixed here.
                return this.interestrateField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.interestrateField = value;
            }
        }
        
        /// <summary>
        /// Dağıtım miktarı
        /// </summary>
        [System.ComponentModel.Description("Dağıtım miktarı. Kalemin dağıtım miktarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> dquantity {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // dquantity is an independent nullable double.
                return this.dquantityField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.dquantityField = value;
            }
        }
        
        /// <summary>
        /// Proje ID'si
        /// </summary>
        [System.ComponentModel.Description("Proje ID\'si. Kalemin ait olduğu proje numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> projectid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // projectid is null until set.
                return this.projectidField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.projectidField = value;
            }
        }
        
        /// <summary>
        /// Maliyet merkezi ID'si
        /// </summary>
        [System.ComponentModel.Description("Maliyet merkezi ID\'si. Kalemin ait olduğu maliyet merkezi.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> acccostcenterid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // acccostcenterid is null until set.
                return this.acccostcenteridField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.acccostcenteridField = value;
            }
        }
        
        /// <summary>
        /// Durum
        /// </summary>
        [System.ComponentModel.Description("Durum. Kalemin mevcut durumu.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> status {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the status as stored; the class gives no meaning to particular values.
                return this.statusField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.statusField = value;
            }
        }
        
        /// <summary>
        /// Stok fiyat tipi ID'si
        /// </summary>
        [System.ComponentModel.Description("Stok fiyat tipi ID\'si. Kalemin ait olduğu stok fiyat tipi.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> stockpricetypeid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // stockpricetypeid is null until set.
                return this.stockpricetypeidField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.stockpricetypeidField = value;
            }
        }
        
        /// <summary>
        /// Fiyat aktif mi
        /// </summary>
        [System.ComponentModel.Description("Fiyat aktif mi. Kalemin fiyatının aktif olup olmadığı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> priceact {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // A nullable bool; null, true and false are all kept distinct.
                return this.priceactField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.priceactField = value;
            }
        }
        
        /// <summary>
        /// Değişken birim değeri
        /// </summary>
        [System.ComponentModel.Description("Değişken birim değeri. Kalemin değişken birim değeri.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> varunitvalue {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // varunitvalue is a nullable double stored as given.
                return this.varunitvalueField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.varunitvalueField = value;
            }
        }
        
        /// <summary>
        /// Bütçe ID'si
        /// </summary>
        [System.ComponentModel.Description("Bütçe ID\'si. Kalemin ait olduğu bütçe numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> budgetid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // budgetid is null until set.
                return this.budgetidField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.budgetidField = value;
            }
        }
        
        /// <summary>
        /// Dövizli indirim toplamı
        /// </summary>
        [System.ComponentModel.Description("Dövizli indirim toplamı. Kalemin dövizli indirim toplamı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> discountcurrtotal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns a decimal, while the related currtotal is a double.
                return this.discountcurrtotalField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.discountcurrtotalField = value;
            }
        }
        
        /// <summary>
        /// Vergi çarpanı
        /// </summary>
        [System.ComponentModel.Description("Vergi çarpanı. Kalemin vergi çarpan değeri.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> takeupmultitem {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // takeupmultitem is stored as given; nothing multiplies with it inside the class.
                return this.takeupmultitemField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.takeupmultitemField = value;
            }
        }
        
        /// <summary>
        /// Vergi böleni
        /// </summary>
        [System.ComponentModel.Description("Vergi böleni. Kalemin vergi bölen değeri.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> takeupdivitem {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // takeupdivitem can hold 0. Dividing a decimal by a zero value taken from here
                // throws DivideByZeroException, unlike double division.
                return this.takeupdivitemField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.takeupdivitemField = value;
            }
        }
        
        /// <summary>
        /// Alınan vergi toplamı
        /// </summary>
        [System.ComponentModel.Description("Alınan vergi toplamı. Kalemin alınan vergi toplamı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> takeuptaxsumitem {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // takeuptaxsumitem is a stored decimal, not derived from the other two takeup
                // values.
                return this.takeuptaxsumitemField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.takeuptaxsumitemField = value;
            }
        }
        
        /// <summary>
        /// Rezerve alan 1
        /// </summary>
        [System.ComponentModel.Description("Rezerve alan 1. Kaleme ait birinci rezerve alanı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string rezerve1 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // rezerve1 is null until set and takes any text.
                return this.rezerve1Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.rezerve1Field = value;
            }
        }
        
        /// <summary>
        /// Rezerve alan 2
        /// </summary>
        [System.ComponentModel.Description("Rezerve alan 2. Kaleme ait ikinci rezerve alanı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string rezerve2 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // rezerve2 is independent of the other reserve slots.
                return this.rezerve2Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.rezerve2Field = value;
            }
        }
        
        /// <summary>
        /// Rezerve alan 3
        /// </summary>
        [System.ComponentModel.Description("Rezerve alan 3. Kaleme ait üçüncü rezerve alanı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string rezerve3 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // rezerve3 is independent of the other reserve slots.
                return this.rezerve3Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.rezerve3Field = value;
            }
        }
        
        /// <summary>
        /// Rezerve alan 4
        /// </summary>
        [System.ComponentModel.Description("Rezerve alan 4. Kaleme ait dördüncü rezerve alanı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string rezerve4 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // rezerve4 is independent of the other reserve slots.
                return this.rezerve4Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.rezerve4Field = value;
            }
        }
        
        /// <summary>
        /// Rezerve alan 5
        /// </summary>
        [System.ComponentModel.Description("Rezerve alan 5. Kaleme ait beşinci rezerve alanı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string rezerve5 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // rezerve5 is independent of the other reserve slots.
                return this.rezerve5Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.rezerve5Field = value;
            }
        }
        
        /// <summary>
        /// Rezerve alan 6
        /// </summary>
        [System.ComponentModel.Description("Rezerve alan 6. Kaleme ait altıncı rezerve alanı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string rezerve6 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // rezerve6 is the last reserve slot; like the others it has no meaning fixed in
                // the class.
                return this.rezerve6Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.rezerve6Field = value;
            }
        }
        
        /// <summary>
        /// Gramaj
        /// </summary>
        [System.ComponentModel.Description("Gramaj. Kalemin gramaj bilgisi.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> grams {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns grams as stored, including 0 or negative values.
                return this.gramsField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.gramsField = value;
            }
        }
        
        /// <summary>
        /// Genişlik
        /// </summary>
        [System.ComponentModel.Description("Genişlik. Kalemin genişlik bilgisi.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> width {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns width as stored, including 0 or negative values.
                return this.widthField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.widthField = value;
            }
        }
        
        /// <summary>
        /// Fiyat farkı oranı
        /// </summary>
        [System.ComponentModel.Description("Fiyat farkı oranı. Kalemin fiyat farkı oranı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> diffpriceper {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // diffpriceper is a double held as given.
                return this.diffpriceperField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.diffpriceperField = value;
            }
        }
        
        /// <summary>
        /// Fiyat farkı birimi
        /// </summary>
        [System.ComponentModel.Description("Fiyat farkı birimi. Kalemin fiyat farkı birimi.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> diffpriceunit {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // diffpriceunit is a double held as given.
                return this.diffpriceunitField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.diffpriceunitField = value;
            }
        }
        
        /// <summary>
        /// Fiyat farkı toplamı
        /// </summary>
        [System.ComponentModel.Description("Fiyat farkı toplamı. Kalemin fiyat farkı toplamı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> diffpricetotal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // diffpricetotal is not computed from the per-unit value and a quantity.
                return this.diffpricetotalField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.diffpricetotalField = value;
            }
        }
        
        /// <summary>
        /// Negatif maliyet
        /// </summary>
        [System.ComponentModel.Description("Negatif maliyet. Kalemin negatif maliyet bilgisi.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> minuscost {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the stored value, positive or negative.
                return this.minuscostField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.minuscostField = value;
            }
        }
        
        /// <summary>
        /// Ambar ID'si
        /// </summary>
        [System.ComponentModel.Description("Ambar ID\'si. Kalemin ait olduğu ambar numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> storehouseid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // storehouseid is null until set, separate from depotid.
                return this.storehouseidField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.storehouseidField = value;
            }
        }
        
        /// <summary>
        /// Araç ID'si
        /// </summary>
        [System.ComponentModel.Description("Araç ID\'si. Kalemin ait olduğu araç numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> vehicleid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // vehicleid is null until set.
                return this.vehicleidField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.vehicleidField = value;
            }
        }
        
        /// <summary>
        /// Araç başlangıç sayısı
        /// </summary>
        [System.ComponentModel.Description("Araç başlangıç sayısı. Kalemin araç başlangıç sayısı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> vehiclecountstart {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the start count as stored.
                return this.vehiclecountstartField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.vehiclecountstartField = value;
            }
        }
        
        /// <summary>
        /// Araç bitiş sayısı
        /// </summary>
        [System.ComponentModel.Description("Araç bitiş sayısı. Kalemin araç bitiş sayısı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> vehiclecountend {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the end count as stored, whether or not it exceeds the start count.
                return this.vehiclecountendField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.vehiclecountendField = value;
            }
        }
        
        /// <summary>
        /// Protree ID'si
        /// </summary>
        [System.ComponentModel.Description("Protree ID\'si. Kalemin ait olduğu protree numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> pprotreeid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // pprotreeid is null until set.
                return this.pprotreeidField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.pprotreeidField = value;
            }
        }
        
        /// <summary>
        /// BABS kontrolü
        /// </summary>
        [System.ComponentModel.Description("BABS kontrolü. Kalemin BABS kontrol durumu.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> babscheck {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns the three-state check flag; null means it was not given.
                return this.babscheckField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.babscheckField = value;
            }
        }
        
        /// <summary>
        /// OTV oranı
        /// </summary>
        [System.ComponentModel.Description("OTV oranı. Kalemin OTV oranı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> otvrate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns only true, false or null, never a numeric rate.
                return this.otvrateField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.otvrateField = value;
            }
        }
        
        /// <summary>
        /// Paket tipi kodu
        /// </summary>
        [System.ComponentModel.Description("Paket tipi kodu. Kalemin paket tipi kodu.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string packingtypecode {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // packingtypecode is text, returned as stored.
                return this.packingtypecodeField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.packingtypecodeField = value;
            }
        }
        
        /// <summary>
        /// Paket ID'si
        /// </summary>
        [System.ComponentModel.Description("Paket ID\'si. Kalemin paket numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string packingid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // packingid is a string id, kept as text with any leading zeros.
                return this.packingidField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.packingidField = value;
            }
        }
        
        /// <summary>
        /// Paket miktarı
        /// </summary>
        [System.ComponentModel.Description("Paket miktarı. Kalemin paket miktarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> pquantity {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns a whole-number package count or null.
                return this.pquantityField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.pquantityField = value;
            }
        }
        
        /// <summary>
        /// Açıklama 2
        /// </summary>
        [System.ComponentModel.Description("Açıklama 2. Kaleme ait ikinci açıklama alanı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string description2 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // description2 is a second free-text field, independent of description.
                return this.description2Field;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.description2Field = value;
            }
        }
        
        /// <summary>
        /// FOB toplamı
        /// </summary>
        [System.ComponentModel.Description("FOB toplamı. Kalemin FOB toplam tutarı.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> fobtotal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // fobtotal is a double, separate from the decimal total.
                return this.fobtotalField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.fobtotalField = value;
            }
        }
        
        /// <summary>
        /// Çarpan
        /// </summary>
        [System.ComponentModel.Description("Çarpan. Kalemin çarpan değeri.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> multiplier {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns a nullable short; assigning an int here needs a cast.
                return this.multiplierField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.multiplierField = value;
            }
        }
        
        /// <summary>
        /// Ülke
        /// </summary>
        [System.ComponentModel.Description("Ülke. Kalemin ait olduğu ülke bilgisi.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string country {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // country is free text with no code format enforced.
                return this.countryField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.countryField = value;
            }
        }
        
        /// <summary>
        /// Ekleyen kullanıcı ID'si
        /// </summary>
        [System.ComponentModel.Description("Ekleyen kullanıcı ID\'si. Kalemi ekleyen kullanıcının numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> insertuserid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // insertuserid is whatever the caller set; nothing fills it automatically.
                return this.insertuseridField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.insertuseridField = value;
            }
        }
        
        /// <summary>
        /// Eklenme tarihi
        /// </summary>
        [System.ComponentModel.Description("Eklenme tarihi. Kalemin sisteme eklendiği tarih.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string insertdate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // insertdate is text and is not stamped by the setter.
                return this.insertdateField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.insertdateField = value;
            }
        }
        
        /// <summary>
        /// Düzenleyen kullanıcı ID'si
        /// </summary>
        [System.ComponentModel.Description("Düzenleyen kullanıcı ID\'si. Kalemi düzenleyen kullanıcının numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> edituserid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // edituserid is whatever the caller set; a set of another property does not update
                // it.
                return this.edituseridField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.edituseridField = value;
            }
        }
        
        /// <summary>
        /// Düzenlenme tarihi
        /// </summary>
        [System.ComponentModel.Description("Düzenlenme tarihi. Kalemin düzenlendiği tarih.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string editdate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // editdate is text and is not stamped when other values change.
                return this.editdateField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.editdateField = value;
            }
        }
        
        /// <summary>
        /// Global uyarı ID'si
        /// </summary>
        [System.ComponentModel.Description("Global uyarı ID\'si. Kalemin ait olduğu global uyarı numarası.")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> glbalertid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // glbalertid is null until set, like the other nullable ids.
                return this.glbalertidField;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.glbalertidField = value;
            }
        }

        // Read by AddOrdersNew (EntegrasyonLib.AddOrdersNew.cs): lines in the unit "Ad" are stock lines.
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string measureunit { get; set; }
    }
}
