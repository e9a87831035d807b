// The program's web-service proxy, as Visual Studio's "Add Web Reference" makes it, with the members
// Client.UserInfo calls. The service it talks to is stubs/service/ here.
namespace Client.localhost {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Web.Services.Description;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="JMPimServiceSoap", Namespace="http://tempuri.org/")]
    public partial class JMPimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Credentials sent as a SOAP header with every call whose method is marked with
        /// SoapHeaderAttribute("CheckUserValue"): UpUserInfo, GetScalar, Update and GetData. Set it
        /// before calling those methods.
        /// </summary>
        private CheckUser checkUserValueField;
        
        public JMPimService() {
            // The endpoint comes from the application settings, so the service address can change
            // without rebuilding. A caller may still assign Url after construction.
            this.Url = global::Client.Properties.Settings.Default.Client_localhost_JMPimService;
        }
        
        public CheckUser CheckUserValue {
            get {
                return this.checkUserValueField;
            }
            set {
                this.checkUserValueField = value;
            }
        }
        
        /// <summary>
        /// This SOAP header attribute serializes CheckUserValue into the request. Without a
        /// CheckUser assigned, the call carries no credentials.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("CheckUserValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpUserInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpUserInfo(string[] tsqls) {
            // The call is synchronous: Invoke blocks until the response arrives. A SOAP fault from
            // the service surfaces as a SoapException. This method has no return value, so the
            // result array is ignored.
            this.Invoke("UpUserInfo", new object[] {
                        tsqls});
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("CheckUserValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetScalar", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object GetScalar(string tsql) {
            // Wrapped, literal style: the argument travels inside an element named after the
            // method. The single return value comes back at index 0 of the result array.
            object[] results = this.Invoke("GetScalar", new object[] {
                        tsql});
            return ((object)(results[0]));
        }
        
        /// <summary>
        /// Unlike GetScalar, this call carries no CheckUser header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetScalarNo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object GetScalarNo(string tsql) {
            object[] results = this.Invoke("GetScalarNo", new object[] {
                        tsql});
            return ((object)(results[0]));
        }
        
        /// <summary>
        /// Register sends no header: the statement, user name and email are its only inputs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Register", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Register(string tsql, string username, string email) {
            object[] results = this.Invoke("Register", new object[] {
                        tsql,
                        username,
                        email});
            // The response element is unboxed straight to int, so the service's return value must
            // deserialize as an integer.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// This call carries the CheckUser header and returns the service's integer result.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("CheckUserValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Update(string tsql) {
            object[] results = this.Invoke("Update", new object[] {
                        tsql});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The result arrives as a single string, which the caller is left to interpret.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("CheckUserValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetData(string tsql) {
            object[] results = this.Invoke("GetData", new object[] {
                        tsql});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDateTime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetDateTime() {
            // The call takes no arguments, so an empty argument array is passed. The first result
            // is unboxed to DateTime.
            object[] results = this.Invoke("GetDateTime", new object[0]);
            return ((System.DateTime)(results[0]));
        }
        
        /// <summary>
        /// Because the element is marked IsNullable=true, a null test is sent as an explicit nil
        /// element instead of being omitted.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUrl", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUrl(string tag, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> test) {
            // Argument order must match the parameter order of the SOAP method: tag first, then
            // test.
            object[] results = this.Invoke("GetUrl", new object[] {
                        tag,
                        test});
            return ((string)(results[0]));
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class CheckUser : System.Web.Services.Protocols.SoapHeader {
        
        /// <summary>
        /// This field backs UserID and is serialized as a child element of the CheckUser header.
        /// </summary>
        private string userIDField;
        
        private string userPwdField;
        
        /// <summary>
        /// The user identifier placed in the header that the service reads on protected calls.
        /// </summary>
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        /// <summary>
        /// The password travels in the same header as plain element text alongside UserID.
        /// </summary>
        public string UserPwd {
            get {
                return this.userPwdField;
            }
            set {
                this.userPwdField = value;
            }
        }
    }
}
