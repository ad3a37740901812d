namespace C2SoftUpdateClientLib.WebServiceUpdate {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using C2SoftUpdateClientLib.Properties;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoftwareUpdaterSoap", Namespace="http://tempuri.org/")]
    public class ServiceSoftwareUpdater : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private System.Threading.SendOrPostCallback FindUpdatesOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        public ServiceSoftwareUpdater() {
            this.Url = global::C2SoftUpdateClientLib.Properties.Settings.Default.C2SoftUpdateClientLib_WebServiceUpdate_ServiceSoftwareUpdater;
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
                if (((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false)) {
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
        public event FindUpdatesCompletedEventHandler FindUpdatesCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FindUpdates", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CUpdateDesc FindUpdates(string strUpgradeCode, string strCurrentVersion, string[] listInstalledPatches) {
            object[] results = this.Invoke("FindUpdates", new object[] {
                        strUpgradeCode,
                        strCurrentVersion,
                        listInstalledPatches});
            return ((CUpdateDesc)(results[0]));
        }
        
        /// <remarks/>
        public void FindUpdatesAsync(string strUpgradeCode, string strCurrentVersion, string[] listInstalledPatches) {
            this.FindUpdatesAsync(strUpgradeCode, strCurrentVersion, listInstalledPatches, null);
        }

        /// <remarks/>
        public void FindUpdatesAsync(string strUpgradeCode, string strCurrentVersion, string[] listInstalledPatches, object userState) {
            if ((this.FindUpdatesOperationCompleted == null)) {
                this.FindUpdatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindUpdatesOperationCompleted);
            }
            this.InvokeAsync("FindUpdates", new object[] {
                        strUpgradeCode,
                        strCurrentVersion,
                        listInstalledPatches}, this.FindUpdatesOperationCompleted, userState);
        }

        private void OnFindUpdatesOperationCompleted(object arg) {
            if ((this.FindUpdatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindUpdatesCompleted(this, new FindUpdatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class CUpdateDesc {
        
        private bool isUpdateRecommendedField;
        
        private bool isPatchField;
        
        private string updateUrlField;
        
        private string targetVersionField;
        
        private string descriptionField;
        
        private string updateIDField;
        
        /// <remarks/>
        public bool IsUpdateRecommended {
            get {
                return this.isUpdateRecommendedField;
            }
            set {
                this.isUpdateRecommendedField = value;
            }
        }
        
        /// <remarks/>
        public bool IsPatch {
            get {
                return this.isPatchField;
            }
            set {
                this.isPatchField = value;
            }
        }
        
        /// <remarks/>
        public string UpdateUrl {
            get {
                return this.updateUrlField;
            }
            set {
                this.updateUrlField = value;
            }
        }
        
        /// <remarks/>
        public string TargetVersion {
            get {
                return this.targetVersionField;
            }
            set {
                this.targetVersionField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string UpdateID {
            get {
                return this.updateIDField;
            }
            set {
                this.updateIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void FindUpdatesCompletedEventHandler(object sender, FindUpdatesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FindUpdatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal FindUpdatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public CUpdateDesc Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CUpdateDesc)(this.results[0]));
            }
        }
    }
}
