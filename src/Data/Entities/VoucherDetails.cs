/*
 * Maps one XML document with root element VoucherDetails onto a flat set of typed properties for
 * XmlSerializer. Each element name matches its property name. The class holds no logic. A missing
 * element leaves its property at the default of false, 0 or null. Values keep the types declared,
 * so numeric and boolean elements must parse, while string elements pass through unchanged.
 */
using System;
using System.Xml.Serialization;

namespace Data.Entities
{
    /// <summary>
    /// XmlSerializer needs a public parameterless constructor; this class declares no constructor,
    /// so it has only the implicit one.
    /// </summary>
    [XmlRoot(ElementName = "VoucherDetails")]
    public class VoucherDetails
    {
        /// <summary>
        /// Boolean elements accept the XML forms true, false, 1 and 0; any other text makes
        /// deserialization fail.
        /// </summary>
        [XmlElement(ElementName = "TrainingMode")]
        public bool TrainingMode { get; set; }
        [XmlElement(ElementName = "ReceiptType")]
        public String ReceiptType { get; set; }
        /// <summary>
        /// Object-typed members receive the element in whatever form XmlSerializer produces for an
        /// untyped member. Code that reads Header, CardAVN, Footer or the other Object members must
        /// check the runtime type before use.
        /// </summary>
        [XmlElement(ElementName = "Header")]
        public Object Header { get; set; }
        /// <summary>
        /// Integer elements must hold a whole number; an empty or non-numeric element stops
        /// deserialization with an exception.
        /// </summary>
        [XmlElement(ElementName = "PTID")]
        public int PTID { get; set; }
        [XmlElement(ElementName = "TID")]
        public string TID { get; set; }
        [XmlElement(ElementName = "MID")]
        public string MID { get; set; }
        [XmlElement(ElementName = "MkTransactionID")]
        public int MkTransactionID { get; set; }
        /// <summary>
        /// Kept as text with no date parsing, so its format is whatever the XML supplies.
        /// </summary>
        [XmlElement(ElementName = "TxnDateTime")]
        public string TxnDateTime { get; set; }
        [XmlElement(ElementName = "CardScheme")]
        public string CardScheme { get; set; }
        /// <summary>
        /// String elements pass through unchanged, keeping any leading zeros or non-digit
        /// characters.
        /// </summary>
        [XmlElement(ElementName = "PAN")]
        public string PAN { get; set; }
        [XmlElement(ElementName = "TxnType")]
        public string TxnType { get; set; }
        [XmlElement(ElementName = "CaptureMethod")]
        public string CaptureMethod { get; set; }
        [XmlElement(ElementName = "CustomerPresent")]
        public int CustomerPresent { get; set; }
        [XmlElement(ElementName = "ECommerce")]
        public bool ECommerce { get; set; }
        [XmlElement(ElementName = "ContAuth")]
        public bool ContAuth { get; set; }
        [XmlElement(ElementName = "AccountOnFile")]
        public bool AccountOnFile { get; set; }
        [XmlElement(ElementName = "PinEntered")]
        public int PinEntered { get; set; }
        [XmlElement(ElementName = "CreditDebitMessage")]
        public string CreditDebitMessage { get; set; }
        [XmlElement(ElementName = "CurrencySymbol")]
        public string CurrencySymbol { get; set; }
        [XmlElement(ElementName = "CurrencyAbbreviation")]
        public string CurrencyAbbreviation { get; set; }
        /// <summary>
        /// Amount and Total are doubles, parsed with the culture-invariant XML number format rather
        /// than the machine's culture.
        /// </summary>
        [XmlElement(ElementName = "Amount")]
        public double Amount { get; set; }
        /// <summary>
        /// Cashback is an int, unlike Amount and Total, so a fractional value in this element fails
        /// to parse.
        /// </summary>
        [XmlElement(ElementName = "Cashback")]
        public int Cashback { get; set; }
        /// <summary>
        /// Read as given; nothing here derives it from Amount and Cashback.
        /// </summary>
        [XmlElement(ElementName = "Total")]
        public double Total { get; set; }
        [XmlElement(ElementName = "CVM")]
        public string CVM { get; set; }
        [XmlElement(ElementName = "KeepText1")]
        public string KeepText1 { get; set; }
        [XmlElement(ElementName = "KeepText2")]
        public string KeepText2 { get; set; }
        [XmlElement(ElementName = "EFTSN")]
        public string EFTSN { get; set; }
        [XmlElement(ElementName = "AuthCode")]
        public string AuthCode { get; set; }
        [XmlElement(ElementName = "Reference")]
        public string Reference { get; set; }
        [XmlElement(ElementName = "AID")]
        public string AID { get; set; }
        [XmlElement(ElementName = "AC")]
        public string AC { get; set; }
        [XmlElement(ElementName = "AppEff")]
        public string AppEff { get; set; }
        [XmlElement(ElementName = "AppSeq")]
        public string AppSeq { get; set; }
        [XmlElement(ElementName = "AppExp")]
        public string AppExp { get; set; }
        [XmlElement(ElementName = "CardHolder")]
        public string CardHolder { get; set; }
        [XmlElement(ElementName = "CardAVN")]
        public Object CardAVN { get; set; }
        [XmlElement(ElementName = "Footer")]
        public Object Footer { get; set; }
        [XmlElement(ElementName = "GratuityBoxRequired")]
        public bool GratuityBoxRequired { get; set; }
        [XmlElement(ElementName = "ExtendedReceipt")]
        public bool ExtendedReceipt { get; set; }
        [XmlElement(ElementName = "DisableCurrencySymbol")]
        public bool DisableCurrencySymbol { get; set; }
        [XmlElement(ElementName = "AuthOnly")]
        public bool AuthOnly { get; set; }
        [XmlElement(ElementName = "CardSchemePrintText")]
        public Object CardSchemePrintText { get; set; }
        [XmlElement(ElementName = "PrintAttempts")]
        public int PrintAttempts { get; set; }
        [XmlElement(ElementName = "ContactlessMSD")]
        public bool ContactlessMSD { get; set; }
        /// <summary>
        /// Lower-case object is the same type as Object, so TokenID behaves like the other untyped
        /// members.
        /// </summary>
        [XmlElement(ElementName = "TokenID")]
        public object TokenID { get; set; }
        [XmlElement(ElementName = "TokenRegistrationResult")]
        public string TokenRegistrationResult { get; set; }
        [XmlElement(ElementName = "TokenRegistrationOnly")]
        public bool TokenRegistrationOnly { get; set; }
        [XmlElement(ElementName = "ARC")]
        public string ARC { get; set; }
        [XmlElement(ElementName = "ExpiryDate")]
        public string ExpiryDate { get; set; }
        [XmlElement(ElementName = "Duplicate")]
        public bool Duplicate { get; set; }
        /// <summary>
        /// Nullable, so a missing element leaves null rather than 0, which lets callers tell an
        /// absent Gratuity from a zero one.
        /// </summary>
        [XmlElement(ElementName = "Gratuity")]
        public int? Gratuity { get; set; }
        [XmlElement(ElementName = "OfflineSpendAmount")]
        public Object OfflineSpendAmount { get; set; }
        [XmlElement(ElementName = "CryptoTxnType")]
        public string CryptoTxnType { get; set; }
        [XmlElement(ElementName = "CID")]
        public string CID { get; set; }
        [XmlElement(ElementName = "CVMR")]
        public string CVMR { get; set; }
        [XmlElement(ElementName = "TSI")]
        public string TSI { get; set; }
        [XmlElement(ElementName = "TVR")]
        public string TVR { get; set; }
        /// <summary>
        /// IACDef through CAPK are all Object-typed; their values arrive in the same form described
        /// for Header.
        /// </summary>
        [XmlElement(ElementName = "IACDef")]
        public Object IACDef { get; set; }
        [XmlElement(ElementName = "IACDen")]
        public Object IACDen { get; set; }
        [XmlElement(ElementName = "IACOnl")]
        public Object IACOnl { get; set; }
        [XmlElement(ElementName = "AIP")]
        public string AIP { get; set; }
        [XmlElement(ElementName = "TACDen")]
        public Object TACDen { get; set; }
        [XmlElement(ElementName = "TACDef")]
        public Object TACDef { get; set; }
        [XmlElement(ElementName = "TACOnl")]
        public Object TACOnl { get; set; }
        [XmlElement(ElementName = "TDOL")]
        public Object TDOL { get; set; }
        [XmlElement(ElementName = "DDOL")]
        public Object DDOL { get; set; }
        [XmlElement(ElementName = "MCC")]
        public Object MCC { get; set; }
        [XmlElement(ElementName = "CAPK")]
        public Object CAPK { get; set; }
        [XmlElement(ElementName = "IAD")]
        public string IAD { get; set; }
        [XmlElement(ElementName = "ATC")]
        public string ATC { get; set; }
        [XmlElement(ElementName = "UN")]
        public string UN { get; set; }
        [XmlElement(ElementName = "TCtry")]
        public string TCtry { get; set; }
        [XmlElement(ElementName = "AmtO")]
        public string AmtO { get; set; }
        [XmlElement(ElementName = "TransactionCurrencyCode")]
        public string TransactionCurrencyCode { get; set; }
        /// <summary>
        /// The two closing charity members are Object-typed too, and stay null when their elements
        /// are absent.
        /// </summary>
        [XmlElement(ElementName = "CharitableDonation")]
        public Object CharitableDonation { get; set; }
        [XmlElement(ElementName = "CharitableDonationReceiptText")]
        public Object CharitableDonationReceiptText { get; set; }
    }
}
