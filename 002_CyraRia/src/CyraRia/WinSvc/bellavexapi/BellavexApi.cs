#pragma warning disable 1591

namespace CyraRia.WinSvc.bellavexapi {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BellavexApiBinding", Namespace="http://api.bellavex.net/")]
    public class BellavexApi : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback activateLicenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback licenceStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback licenceControlOperationCompleted;
        
        private System.Threading.SendOrPostCallback checkUsageOperationCompleted;
        
        private System.Threading.SendOrPostCallback activateAddonOperationCompleted;
        
        private System.Threading.SendOrPostCallback getStockOperationCompleted;
        
        private System.Threading.SendOrPostCallback addStockOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public BellavexApi() {
            this.Url = global::CyraRia.WinSvc.Properties.Settings.Default.CyraRia_WinSvc_WebReference_BellavexApi;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event activateLicenceCompletedEventHandler activateLicenceCompleted;
        
        /// <remarks/>
        public event licenceStatusCompletedEventHandler licenceStatusCompleted;
        
        /// <remarks/>
        public event licenceControlCompletedEventHandler licenceControlCompleted;
        
        /// <remarks/>
        public event checkUsageCompletedEventHandler checkUsageCompleted;
        
        /// <remarks/>
        public event activateAddonCompletedEventHandler activateAddonCompleted;
        
        /// <remarks/>
        public event getStockCompletedEventHandler getStockCompleted;
        
        /// <remarks/>
        public event addStockCompletedEventHandler addStockCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://api.bellavex.net/#activateLicence", RequestNamespace="http://api.bellavex.net/", ResponseNamespace="http://api.bellavex.net/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result", DataType="integer")]
        public string activateLicence(string act_type, string serial_nm, string version_nm, string mac_id, string auth_code) {
            object[] results = this.Invoke("activateLicence", new object[] {
                        act_type,
                        serial_nm,
                        version_nm,
                        mac_id,
                        auth_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void activateLicenceAsync(string act_type, string serial_nm, string version_nm, string mac_id, string auth_code) {
            this.activateLicenceAsync(act_type, serial_nm, version_nm, mac_id, auth_code, null);
        }
        
        /// <remarks/>
        public void activateLicenceAsync(string act_type, string serial_nm, string version_nm, string mac_id, string auth_code, object userState) {
            if ((this.activateLicenceOperationCompleted == null)) {
                this.activateLicenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnactivateLicenceOperationCompleted);
            }
            this.InvokeAsync("activateLicence", new object[] {
                        act_type,
                        serial_nm,
                        version_nm,
                        mac_id,
                        auth_code}, this.activateLicenceOperationCompleted, userState);
        }
        
        private void OnactivateLicenceOperationCompleted(object arg) {
            if ((this.activateLicenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.activateLicenceCompleted(this, new activateLicenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://api.bellavex.net/#licenceStatus", RequestNamespace="http://api.bellavex.net/", ResponseNamespace="http://api.bellavex.net/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result", DataType="integer")]
        public string licenceStatus(string serial_nm, string auth_code) {
            object[] results = this.Invoke("licenceStatus", new object[] {
                        serial_nm,
                        auth_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void licenceStatusAsync(string serial_nm, string auth_code) {
            this.licenceStatusAsync(serial_nm, auth_code, null);
        }
        
        /// <remarks/>
        public void licenceStatusAsync(string serial_nm, string auth_code, object userState) {
            if ((this.licenceStatusOperationCompleted == null)) {
                this.licenceStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlicenceStatusOperationCompleted);
            }
            this.InvokeAsync("licenceStatus", new object[] {
                        serial_nm,
                        auth_code}, this.licenceStatusOperationCompleted, userState);
        }
        
        private void OnlicenceStatusOperationCompleted(object arg) {
            if ((this.licenceStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.licenceStatusCompleted(this, new licenceStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://api.bellavex.net/#licenceControl", RequestNamespace="http://api.bellavex.net/", ResponseNamespace="http://api.bellavex.net/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result", DataType="integer")]
        public string licenceControl(string serial_nm, string auth_code, bool inital) {
            object[] results = this.Invoke("licenceControl", new object[] {
                        serial_nm,
                        auth_code,
                        inital});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void licenceControlAsync(string serial_nm, string auth_code, bool inital) {
            this.licenceControlAsync(serial_nm, auth_code, inital, null);
        }
        
        /// <remarks/>
        public void licenceControlAsync(string serial_nm, string auth_code, bool inital, object userState) {
            if ((this.licenceControlOperationCompleted == null)) {
                this.licenceControlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlicenceControlOperationCompleted);
            }
            this.InvokeAsync("licenceControl", new object[] {
                        serial_nm,
                        auth_code,
                        inital}, this.licenceControlOperationCompleted, userState);
        }
        
        private void OnlicenceControlOperationCompleted(object arg) {
            if ((this.licenceControlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.licenceControlCompleted(this, new licenceControlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://api.bellavex.net/#checkUsage", RequestNamespace="http://api.bellavex.net/", ResponseNamespace="http://api.bellavex.net/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result", DataType="integer")]
        public string checkUsage(string serial_nm, string company_list, string sql_servername, string win_user, string bellavex_user) {
            object[] results = this.Invoke("checkUsage", new object[] {
                        serial_nm,
                        company_list,
                        sql_servername,
                        win_user,
                        bellavex_user});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void checkUsageAsync(string serial_nm, string company_list, string sql_servername, string win_user, string bellavex_user) {
            this.checkUsageAsync(serial_nm, company_list, sql_servername, win_user, bellavex_user, null);
        }
        
        /// <remarks/>
        public void checkUsageAsync(string serial_nm, string company_list, string sql_servername, string win_user, string bellavex_user, object userState) {
            if ((this.checkUsageOperationCompleted == null)) {
                this.checkUsageOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckUsageOperationCompleted);
            }
            this.InvokeAsync("checkUsage", new object[] {
                        serial_nm,
                        company_list,
                        sql_servername,
                        win_user,
                        bellavex_user}, this.checkUsageOperationCompleted, userState);
        }
        
        private void OncheckUsageOperationCompleted(object arg) {
            if ((this.checkUsageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkUsageCompleted(this, new checkUsageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://api.bellavex.net/#activateAddon", RequestNamespace="http://api.bellavex.net/", ResponseNamespace="http://api.bellavex.net/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result", DataType="integer")]
        public string activateAddon(string serial_nm, string product_code, string vendor_code, string vendor_pass, string version_nm, string mac_id, string auth_code) {
            object[] results = this.Invoke("activateAddon", new object[] {
                        serial_nm,
                        product_code,
                        vendor_code,
                        vendor_pass,
                        version_nm,
                        mac_id,
                        auth_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void activateAddonAsync(string serial_nm, string product_code, string vendor_code, string vendor_pass, string version_nm, string mac_id, string auth_code) {
            this.activateAddonAsync(serial_nm, product_code, vendor_code, vendor_pass, version_nm, mac_id, auth_code, null);
        }
        
        /// <remarks/>
        public void activateAddonAsync(string serial_nm, string product_code, string vendor_code, string vendor_pass, string version_nm, string mac_id, string auth_code, object userState) {
            if ((this.activateAddonOperationCompleted == null)) {
                this.activateAddonOperationCompleted = new System.Threading.SendOrPostCallback(this.OnactivateAddonOperationCompleted);
            }
            this.InvokeAsync("activateAddon", new object[] {
                        serial_nm,
                        product_code,
                        vendor_code,
                        vendor_pass,
                        version_nm,
                        mac_id,
                        auth_code}, this.activateAddonOperationCompleted, userState);
        }
        
        private void OnactivateAddonOperationCompleted(object arg) {
            if ((this.activateAddonCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.activateAddonCompleted(this, new activateAddonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://api.bellavex.net/#getStock", RequestNamespace="http://api.bellavex.net/", ResponseNamespace="http://api.bellavex.net/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result", DataType="integer")]
        public string getStock(string barcode, string auth_code, out string name, out string unit, out string buy_ratio, out string sell_ratio, out string group_code, out string spec_code, out string buy_price, out string sell_price) {
            object[] results = this.Invoke("getStock", new object[] {
                        barcode,
                        auth_code});
            name = ((string)(results[1]));
            unit = ((string)(results[2]));
            buy_ratio = ((string)(results[3]));
            sell_ratio = ((string)(results[4]));
            group_code = ((string)(results[5]));
            spec_code = ((string)(results[6]));
            buy_price = ((string)(results[7]));
            sell_price = ((string)(results[8]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getStockAsync(string barcode, string auth_code) {
            this.getStockAsync(barcode, auth_code, null);
        }
        
        /// <remarks/>
        public void getStockAsync(string barcode, string auth_code, object userState) {
            if ((this.getStockOperationCompleted == null)) {
                this.getStockOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetStockOperationCompleted);
            }
            this.InvokeAsync("getStock", new object[] {
                        barcode,
                        auth_code}, this.getStockOperationCompleted, userState);
        }
        
        private void OngetStockOperationCompleted(object arg) {
            if ((this.getStockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getStockCompleted(this, new getStockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://api.bellavex.net/#addStock", RequestNamespace="http://api.bellavex.net/", ResponseNamespace="http://api.bellavex.net/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result", DataType="integer")]
        public string addStock(string barcode, string name, string unit, string buy_ratio, string sell_ratio, string group_code, string spec_code, string buy_price, string sell_price, string auth_code) {
            object[] results = this.Invoke("addStock", new object[] {
                        barcode,
                        name,
                        unit,
                        buy_ratio,
                        sell_ratio,
                        group_code,
                        spec_code,
                        buy_price,
                        sell_price,
                        auth_code});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void addStockAsync(string barcode, string name, string unit, string buy_ratio, string sell_ratio, string group_code, string spec_code, string buy_price, string sell_price, string auth_code) {
            this.addStockAsync(barcode, name, unit, buy_ratio, sell_ratio, group_code, spec_code, buy_price, sell_price, auth_code, null);
        }
        
        /// <remarks/>
        public void addStockAsync(string barcode, string name, string unit, string buy_ratio, string sell_ratio, string group_code, string spec_code, string buy_price, string sell_price, string auth_code, object userState) {
            if ((this.addStockOperationCompleted == null)) {
                this.addStockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddStockOperationCompleted);
            }
            this.InvokeAsync("addStock", new object[] {
                        barcode,
                        name,
                        unit,
                        buy_ratio,
                        sell_ratio,
                        group_code,
                        spec_code,
                        buy_price,
                        sell_price,
                        auth_code}, this.addStockOperationCompleted, userState);
        }
        
        private void OnaddStockOperationCompleted(object arg) {
            if ((this.addStockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addStockCompleted(this, new addStockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
