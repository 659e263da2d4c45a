#pragma warning disable 1591

namespace SupplyTrack.ManualService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ManualSoap", Namespace="http://tempuri.org/")]
    public partial class Manual : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback selectChildEntriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback selectManualEntriesOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public Manual() {
            this.Url = global::SupplyTrack.Properties.Settings.Default.SupplyTrack_ManualService_Manual;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        public event selectChildEntriesCompletedEventHandler selectChildEntriesCompleted;
        
        /// <remarks/>
        public event selectManualEntriesCompletedEventHandler selectManualEntriesCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/selectChildEntries", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserManualEntry[] selectChildEntries(UserManualEntryFinder obj) {
            object[] results = this.Invoke("selectChildEntries", new object[] {
                        obj});
            return ((UserManualEntry[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginselectChildEntries(UserManualEntryFinder obj, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("selectChildEntries", new object[] {
                        obj}, callback, asyncState);
        }
        
        /// <remarks/>
        public UserManualEntry[] EndselectChildEntries(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UserManualEntry[])(results[0]));
        }
        
        /// <remarks/>
        public void selectChildEntriesAsync(UserManualEntryFinder obj) {
            this.selectChildEntriesAsync(obj, null);
        }
        
        /// <remarks/>
        public void selectChildEntriesAsync(UserManualEntryFinder obj, object userState) {
            if ((this.selectChildEntriesOperationCompleted == null)) {
                this.selectChildEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnselectChildEntriesOperationCompleted);
            }
            this.InvokeAsync("selectChildEntries", new object[] {
                        obj}, this.selectChildEntriesOperationCompleted, userState);
        }
        
        private void OnselectChildEntriesOperationCompleted(object arg) {
            if ((this.selectChildEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.selectChildEntriesCompleted(this, new selectChildEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/selectManualEntries", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserManualEntry[] selectManualEntries(UserManualEntryFinder obj) {
            object[] results = this.Invoke("selectManualEntries", new object[] {
                        obj});
            return ((UserManualEntry[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginselectManualEntries(UserManualEntryFinder obj, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("selectManualEntries", new object[] {
                        obj}, callback, asyncState);
        }
        
        /// <remarks/>
        public UserManualEntry[] EndselectManualEntries(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UserManualEntry[])(results[0]));
        }
        
        /// <remarks/>
        public void selectManualEntriesAsync(UserManualEntryFinder obj) {
            this.selectManualEntriesAsync(obj, null);
        }
        
        /// <remarks/>
        public void selectManualEntriesAsync(UserManualEntryFinder obj, object userState) {
            if ((this.selectManualEntriesOperationCompleted == null)) {
                this.selectManualEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnselectManualEntriesOperationCompleted);
            }
            this.InvokeAsync("selectManualEntries", new object[] {
                        obj}, this.selectManualEntriesOperationCompleted, userState);
        }
        
        private void OnselectManualEntriesOperationCompleted(object arg) {
            if ((this.selectManualEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.selectManualEntriesCompleted(this, new selectManualEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class UserManualEntryFinder {
        
        private System.Nullable<bool> includesVideoField;
        
        private bool includeNullObjectsField;
        
        private System.Nullable<bool> childEntriesField;
        
        private string lstIdUserManualEntryField;
        
        private string cultureField;
        
        private string lstIdObjectField;
        
        private int idUserManualEntryPField;
        
        private int idObjectField;
        
        private int idUserManualEntryField;
        
        private string versionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IncludesVideo {
            get {
                return this.includesVideoField;
            }
            set {
                this.includesVideoField = value;
            }
        }
        
        /// <remarks/>
        public bool IncludeNullObjects {
            get {
                return this.includeNullObjectsField;
            }
            set {
                this.includeNullObjectsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> ChildEntries {
            get {
                return this.childEntriesField;
            }
            set {
                this.childEntriesField = value;
            }
        }
        
        /// <remarks/>
        public string LstIdUserManualEntry {
            get {
                return this.lstIdUserManualEntryField;
            }
            set {
                this.lstIdUserManualEntryField = value;
            }
        }
        
        /// <remarks/>
        public string Culture {
            get {
                return this.cultureField;
            }
            set {
                this.cultureField = value;
            }
        }
        
        /// <remarks/>
        public string LstIdObject {
            get {
                return this.lstIdObjectField;
            }
            set {
                this.lstIdObjectField = value;
            }
        }
        
        /// <remarks/>
        public int IdUserManualEntryP {
            get {
                return this.idUserManualEntryPField;
            }
            set {
                this.idUserManualEntryPField = value;
            }
        }
        
        /// <remarks/>
        public int IdObject {
            get {
                return this.idObjectField;
            }
            set {
                this.idObjectField = value;
            }
        }
        
        /// <remarks/>
        public int IdUserManualEntry {
            get {
                return this.idUserManualEntryField;
            }
            set {
                this.idUserManualEntryField = value;
            }
        }
        
        /// <remarks/>
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class UserManualEntry {
        
        private string videoPathField;
        
        private UserManualEntry[] lstUserManualChildEntriesField;
        
        private string pagePathField;
        
        private string filePathField;
        
        private int idUserManualEntryPField;
        
        private string nameField;
        
        private int idUserManualEntryField;
        
        /// <remarks/>
        public string VideoPath {
            get {
                return this.videoPathField;
            }
            set {
                this.videoPathField = value;
            }
        }
        
        /// <remarks/>
        public UserManualEntry[] LstUserManualChildEntries {
            get {
                return this.lstUserManualChildEntriesField;
            }
            set {
                this.lstUserManualChildEntriesField = value;
            }
        }
        
        /// <remarks/>
        public string PagePath {
            get {
                return this.pagePathField;
            }
            set {
                this.pagePathField = value;
            }
        }
        
        /// <remarks/>
        public string FilePath {
            get {
                return this.filePathField;
            }
            set {
                this.filePathField = value;
            }
        }
        
        /// <remarks/>
        public int IdUserManualEntryP {
            get {
                return this.idUserManualEntryPField;
            }
            set {
                this.idUserManualEntryPField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public int IdUserManualEntry {
            get {
                return this.idUserManualEntryField;
            }
            set {
                this.idUserManualEntryField = value;
            }
        }
    }
}

#pragma warning restore 1591
