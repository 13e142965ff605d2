/*
 * Supplies the rounding, percentage and safe-division helpers of EntegrasyonLib, followed by a
 * long run of static one-line adapters. The two-argument RoundAmount is the core rounding routine:
 * the one-argument overload and ApplyDiscounts both end in it, and it relies on Frac and
 * DecimalSeperator. RoundToDigits is a separate half-up rounding path built on Power, RoundTo and
 * Frac. Strings used as modes, fallbacks and dates come from GetString by numeric id, and
 * PercentageOf reads the Dbase field. The adapters take object arguments, cast them to
 * LorvilioLibSrv, ActReceiptModel, sevkModel, IEvrak, NetOpenX or Exception, and forward to a
 * single member.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;

namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {
        /// <summary>
        /// First puts the value's text through J3gg7dRFOMqpenG2x9u. If that throws, result keeps
        /// the input and text becomes string 66408. Only when mode equals string 88928 is the
        /// amount rounded to two decimals; any other mode skips the rounding block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double RoundAmount(double value, string mode)
        {
            double result = value;
            string text;
            try
            {
                result = J3gg7dRFOMqpenG2x9u(result.ToString());
                text = result.ToString();
            }
            catch (Exception)
            {
                text = (string)GetString(66408);
            }

            if (mode == (string)GetString(88928))
            {
                // Scaling by 100 turns the second decimal into the units digit, so the fraction
                // test below decides rounding at two places. For example, 2.345 becomes about
                // 234.5; its fraction passes 0.49999, so 1 minus the fraction is added to give
                // 235, and dividing by 100 gives 2.35.
                result *= 100D;
                // The 0.49999 threshold lets a fraction left just under one half by binary error
                // still round up. A negative amount has a negative fraction, so it always takes
                // the else branch to b19C6FQ5MTLuc8UFoZL.
                if (Frac(result) >= 0.49999)
                {
                    result = result - Frac(result) + 1D;
                }
                else
                {
                    result = b19C6FQ5MTLuc8UFoZL(result);
                }

                result /= 100D;
                // text is refreshed so the final check looks at the rounded figure and not the
                // earlier one.
                text = result.ToString();
            }

            // When T0r47fW1V3yoIjY5cRU of the text and DecimalSeperator() is above -1, the double
            // is returned as it is. Otherwise the text, which may still be the string 66408
            // fallback, is parsed again with J3gg7dRFOMqpenG2x9u.
            if (T0r47fW1V3yoIjY5cRU(text, DecimalSeperator()) > -1)
            {
                return result;
            }

            return J3gg7dRFOMqpenG2x9u(text);
        }

        /// <summary>
        /// Scales by ten to the power of digits, rounds the fraction half up, then scales back. For
        /// example, 1.234 with digits 2 gives 123.4; the 0.4 fraction is dropped to leave 123,
        /// giving 1.23. In the same way, 3.456 gives about 345.6, which is raised to 346 and
        /// returns 3.46.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double RoundToDigits(double value, int digits)
        {
            double result = value * Power(10D, digits);
            // The fraction is rounded to nine digits first, so a fraction a binary value leaves
            // just under 0.5 (267.49999999999997 for 2.675) counts as 0.5, while 0.46 stays below
            // it. For negative values the fraction is always below 0.5, so those values are
            // truncated toward zero.
            if (RoundTo(Frac(result), 9) < 0.5)
            {
                result -= Frac(result);
            }
            else
            {
                result = result - Frac(result) + 1D;
            }

            result /= Power(10D, digits);
            return result;
        }

        /// <summary>
        /// Returns the total amount taken off by a chain of percentage rates, not the amount left
        /// over. For 100 with rates 10 and 5, the first step adds 10 and the second adds (100 - 10)
        /// * 5 / 100 = 4.5, so 14.5 goes to RoundAmount. Empty rates give RoundAmount(0), and null
        /// rates throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double ApplyDiscounts(double amount, double[] rates)
        {
            double total = 0;
            for (int index = 0; index < rates.Length; index++)
            {
                // Each rate applies to what remains after the earlier rates, not to the original
                // amount.
                total += (amount - total) * rates[index] / 100;
            }

            return RoundAmount(total);
        }

        /// <summary>
        /// Equal inputs match at once; otherwise rYoRI4QcFkcjlMTHO79 of one minus the ratio of the
        /// two values is compared with a 1e-07 tolerance. Any exception counts as not equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsNearlyEqual(double value1, double value2)
        {
            bool result = false;
            try
            {
                if (value1 == value2)
                {
                    result = true;
                }
                else if (value2 != 0)
                {
                    result = (rYoRI4QcFkcjlMTHO79(1 - value1 / value2) <= 1e-07);
                }
                else
                {
                    // With value2 zero the ratio is inverted so that value1 is the divisor. value1
                    // cannot be zero here, because equal values already returned true.
                    result = (rYoRI4QcFkcjlMTHO79(1 - value2 / value1) <= 1e-07);
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Removes a percentage that is already included in the amount. For example, 118 at rate 18
        /// gives 118 / 1.18 = 100. A zero or negative rate returns the amount unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double ExcludeRate(double amount, double rate)
        {
            if (rate > 0)
            {
                return amount / ((100 + rate) / 100);
            }

            return amount;
        }

        /// <summary>
        /// For example, 200 at rate 18 gives 36. If either input is zero or negative, the result is
        /// 0 rather than a negative percentage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double Percentage(double amount, double rate)
        {
            if (amount > 0 && rate > 0)
            {
                return amount * rate / 100;
            }

            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double PercentageOf(object amount, double rate)
        {
            // The amount is converted to text first and parsed with the Dbase field before the
            // percentage is taken. A null amount throws.
            return Percentage(yuxeOD6hETwSpj6dU3L(Dbase, amount.ToString()), rate);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double RoundAmount(double value)
        {
            return RoundAmount(value, (string)GetString(88928));
        }

        /// <summary>
        /// The cast to long truncates toward zero, so the fraction keeps the sign of the value. For
        /// example, 3.6 yields about 0.6 and -2.75 yields -0.75; the rounding code above depends on
        /// this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Frac(double value)
        {

            double frac;
            long intPart;
            intPart = (long)value;
            frac = value - intPart;
            return frac;
        }

        /// <summary>
        /// Returns the date EmqoFbQnc6K68U0pZmk makes from string 324. Nothing is cached, so every
        /// call repeats the conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DateTime TarihBos()
        {
            return EmqoFbQnc6K68U0pZmk(GetString(324));
        }

        /// <summary>
        /// A zero divisor returns 0 instead of infinity or NaN. For example, 7 divided by 0 gives
        /// 0, and a zero numerator also short-cuts to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Bolme(double pay, double payda)
        {
            if (pay == 0 || payda == 0)
            {
                return 0;
            }
            else
            {
                return pay / payda;
            }
        }

        /// <summary>
        /// RoundAmount checks its text against this value. It is read fresh through the three
        /// helper calls each time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string DecimalSeperator()
        {
            return (string)VLidFYQJYhGH7XBYuBa(jJeH83QE8Yc5D2iCldo(ds6khaQPHTGgFbpYmtJ()));
        }

        /// <summary>
        /// Power and RoundTo pass their arguments unchanged to their helpers, and RoundToDigits
        /// relies on both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Power(double value1, double value2)
        {
            return TB5Kd7QbYP366uT4wlK(value1, value2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double RoundTo(double value, int digit)
        {
            return HlkT36rH6GL7LQlARHI(value, digit);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static void InitializeRuntime()
        {
            RuntimeSupport.ModuleInitializer.Initialize();
        }

        /// <summary>
        /// Returns object, so every caller here casts the result to string. The ids 66408, 88928
        /// and 324 used in this file are read through it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object GetString(int id)
        {
            return HiddenStrings.Get(id);
        }

        /// <summary>
        /// string.Concat treats a null part as empty, so a null argument yields the other text. An
        /// argument that is not a string throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// From here on, each static method casts its object arguments to a concrete type and
        /// forwards to one member. A wrong type throws InvalidCastException, and a null receiver
        /// throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object GetScalar(object lib, object sql)
        {
            return ((LorvilioLibSrv)lib).GetScalarValue((string)sql);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object ConcatAll(object parts)
        {
            // parts must be a string[]; null elements within it are joined as empty text.
            return string.Concat((string[])parts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object GetTable(object lib, object sql)
        {
            return ((LorvilioLibSrv)lib).GetDataTable((string)sql);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static bool HasRecords(object lib, object table)
        {
            return ((LorvilioLibSrv)lib).KayitVarmi((DataTable)table);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        /// <summary>
        /// Both operands are cast to string first, so != compares text by value. Comparing the
        /// object operands directly would compare references instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static bool StringsDiffer(object first, object second)
        {
            return (string)first != (string)second;
        }

        /// <summary>
        /// RollBack, BeginTran and Commit forward to the LorvilioLibSrv transaction methods and
        /// keep no state of their own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static void RollBack(object lib)
        {
            ((LorvilioLibSrv)lib).RollBackTransaction();
        }

        /// <summary>
        /// Each Receipt accessor returns one ActReceiptModel property. Reference-typed properties
        /// come back as object, while ints, bools, float totals and the double rate keep their
        /// types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object ReceiptApiKey(object receipt)
        {
            return ((ActReceiptModel)receipt).ApiKey;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static int ReceiptCompanyId(object receipt)
        {
            return ((ActReceiptModel)receipt).CompanyId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static int ReceiptPeriodId(object receipt)
        {
            return ((ActReceiptModel)receipt).Cperiodid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static ActReceiptModel.TransType ReceiptTransType(object receipt)
        {
            return ((ActReceiptModel)receipt).Transtype;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static void BeginTran(object lib)
        {
            ((LorvilioLibSrv)lib).BeginTransaction();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static int ReceiptActId(object receipt)
        {
            return ((ActReceiptModel)receipt).ActId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object ReceiptActNo(object receipt)
        {
            return ((ActReceiptModel)receipt).ActNo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object ObjectToString(object value)
        {
            return ExtensionHelper.ObjToStr(value);
        }

        /// <summary>
        /// Text is cast to string, so a null passes through to StrToInt unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static int ToInt(object lib, object text)
        {
            return ((LorvilioLibSrv)lib).StrToInt((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static int ReceiptCashId(object receipt)
        {
            return ((ActReceiptModel)receipt).CashId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static int ReceiptBankId(object receipt)
        {
            return ((ActReceiptModel)receipt).BankId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object ReceiptCashNo(object receipt)
        {
            return ((ActReceiptModel)receipt).CashNo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object ReceiptBankNo(object receipt)
        {
            return ((ActReceiptModel)receipt).BankNo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object ConcatStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static int TableMaxValue(object lib, object table, object field)
        {
            return ((LorvilioLibSrv)lib).GetTableMaxValue((string)table, (string)field);
        }

        /// <summary>
        /// value is passed on without a cast, so any type or null reaches AddParams; parameters
        /// must be an ArrayList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static void AddParameter(object lib, object parameters, object name, object value)
        {
            ((LorvilioLibSrv)lib).AddParams((ArrayList)parameters, (string)name, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static int ReceiptEmployeeId(object receipt)
        {
            return ((ActReceiptModel)receipt).EmployeeId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object ReceiptTransDate(object receipt)
        {
            return ((ActReceiptModel)receipt).TransDate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static DateTime ToDateTime(object lib, object text)
        {
            return ((LorvilioLibSrv)lib).StrToDateTime((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static bool StringsEqual(object first, object second)
        {
            // Like StringsDiffer, the casts make == a value comparison of text rather than a
            // reference check.
            return (string)first == (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static int ReceiptPartCount(object receipt)
        {
            return ((ActReceiptModel)receipt).Partcount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object ReceiptGroupCode(object receipt)
        {
            return ((ActReceiptModel)receipt).GroupCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static void WriteLogEntry(object lib, object message, object exception)
        {
            ((LorvilioLibSrv)lib).WriteLog((string)message, (Exception)exception);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static int ReceiptDocumentTypeId(object receipt)
        {
            return ((ActReceiptModel)receipt).documenttypeid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object ReceiptDescription(object receipt)
        {
            return ((ActReceiptModel)receipt).Description;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object ReceiptNumber(object receipt)
        {
            return ((ActReceiptModel)receipt).ReceiptNo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object ReceiptCurrencyCode(object receipt)
        {
            return ((ActReceiptModel)receipt).CurrCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static double ReceiptCurrencyRate(object receipt)
        {
            return ((ActReceiptModel)receipt).CurrExc;
        }

        /// <summary>
        /// Total and CurrTotal are returned as float, exactly as the model holds them, with no
        /// widening to double.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static float ReceiptTotal(object receipt)
        {
            return ((ActReceiptModel)receipt).Total;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static float ReceiptCurrencyTotal(object receipt)
        {
            return ((ActReceiptModel)receipt).CurrTotal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object ReceiptInsertDate(object receipt)
        {
            return ((ActReceiptModel)receipt).insertdate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static DateTime FieldToDate(object lib, object value)
        {
            return ((LorvilioLibSrv)lib).FieldToDateTime(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object ReceiptEditDate(object receipt)
        {
            return ((ActReceiptModel)receipt).editdate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static bool ReceiptStatus(object receipt)
        {
            return ((ActReceiptModel)receipt).Status;
        }

        /// <summary>
        /// Returns InsertTable's result as object, so callers must cast it to use it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object InsertRecord(object lib, object table, object parameters)
        {
            return ((LorvilioLibSrv)lib).InsertTable((string)table, (ArrayList)parameters);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static void ClearList(object list)
        {
            ((ArrayList)list).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static void Commit(object lib)
        {
            ((LorvilioLibSrv)lib).CommitTransaction();
        }

        /// <summary>
        /// ErpOperation1, 2 and 3 pass the code and four integers unchanged to the NetOpenX members
        /// Ny9MiyK2ll, PAfMwDOffs and UJdM1HKGDT respectively.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static void ErpOperation1(object erp, object code, int value1, int value2, int value3, int value4)
        {
            ((NetOpenX)erp).Ny9MiyK2ll((string)code, value1, value2, value3, value4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static void ErpOperation2(object erp, object code, int value1, int value2, int value3, int value4)
        {
            ((NetOpenX)erp).PAfMwDOffs((string)code, value1, value2, value3, value4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static void ErpOperation3(object erp, object code, int value1, int value2, int value3, int value4)
        {
            ((NetOpenX)erp).UJdM1HKGDT((string)code, value1, value2, value3, value4);
        }

        /// <summary>
        /// ShowMessage is passed straight through as a bool; only the exception and message are
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static void LogException(object lib, object exception, bool ShowMessage, object message)
        {
            ((LorvilioLibSrv)lib).ExceptionLog((Exception)exception, ShowMessage, (string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object ExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object ShipmentApiKey(object shipment)
        {
            return ((sevkModel)shipment).ApiKey;
        }

        /// <summary>
        /// Forwards to ExceptionHelper.ThrowGeneralFaultException; a null message is passed on as
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static void ThrowFault(object message)
        {
            ExceptionHelper.ThrowGeneralFaultException((string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static int ShipmentCompanyId(object shipment)
        {
            return ((sevkModel)shipment).CompanyId;
        }

        /// <summary>
        /// ShipmentHasInvoice and ShipmentHasDispatchNote read the EvrakFatura and EvrakIrsaliye
        /// flags of a sevkModel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static bool ShipmentHasInvoice(object shipment)
        {
            return ((sevkModel)shipment).EvrakFatura;
        }

        /// <summary>
        /// Takes a sevkModel.eRECEIPT rather than a sevkModel, so a shipment object passed here
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static int ShipmentReceiptActId(object receipt)
        {
            return ((sevkModel.eRECEIPT)receipt).ACTID;
        }

        /// <summary>
        /// The setters work on any IEvrak implementation and cast the new value to string before
        /// assigning it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static void SetDocumentReceiptId(object document, object receiptId)
        {
            ((IEvrak)document).receiptid = (string)receiptId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static bool ShipmentHasDispatchNote(object shipment)
        {
            return ((sevkModel)shipment).EvrakIrsaliye;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static void SetDocumentApiKey(object document, object apiKey)
        {
            ((IEvrak)document).ApiKey = (string)apiKey;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static void SetDocumentCurrency(object document, object currency)
        {
            ((IEvrak)document).currcode = (string)currency;
        }

        /// <summary>
        /// Reads back the currcode that SetDocumentCurrency writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static object DocumentCurrency(object document)
        {
            return ((IEvrak)document).currcode;
        }
    }
}
