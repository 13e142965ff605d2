/*
 * Delivers the outcome of an asynchronous getStock web-service call. The raw result array is kept,
 * and each property first rethrows any error or cancellation, then reads one fixed slot as a
 * string.
 */
namespace CyraRia.WinSvc.bellavexapi {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class getStockCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Slot order is fixed: the return value is at 0, followed by name, unit, buy and sell
        /// ratio, group and spec code, and buy and sell price at 1 through 8.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Being internal, it can only be built within this assembly; the array reference is stored
        /// as given.
        /// </summary>
        internal getStockCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                // RaiseExceptionIfNecessary throws if the call failed or was cancelled, so the
                // array is never read in those cases.
                this.RaiseExceptionIfNecessary();
                // A non-string value in the slot makes this cast throw InvalidCastException, while
                // a null slot yields null.
                return ((string)(this.results[0]));
            }
        }
        
        public string name {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public string unit {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        public string buy_ratio {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        public string sell_ratio {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
        
        public string group_code {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
        
        public string spec_code {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[6]));
            }
        }
        
        public string buy_price {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[7]));
            }
        }
        
        public string sell_price {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[8]));
            }
        }
    }
}
