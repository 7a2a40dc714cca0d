namespace proxy_sigiss204 {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="AbrasfBinding", Namespace="https://abrasfipatinga.meumunicipio.online/ws")]
    public class AbrasfService : global::System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public AbrasfService() {
            this.Url = "https://abrasfipatinga.meumunicipio.online/ws";
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://abrasfipatinga.meumunicipio.online/ws#RecepcionarLoteRps", RequestNamespace="https://abrasfipatinga.meumunicipio.online/ws", ResponseNamespace="https://abrasfipatinga.meumunicipio.online/ws", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RecepcionarLoteRps([global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)] string xml) {
            object[] results = this.Invoke("RecepcionarLoteRps", new object[] {
                        xml});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public global::System.IAsyncResult BeginRecepcionarLoteRps(string xml, global::System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecepcionarLoteRps", new object[] {
                        xml}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndRecepcionarLoteRps(global::System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://abrasfipatinga.meumunicipio.online/ws#RecepcionarLoteRpsSincrono", RequestNamespace="https://abrasfipatinga.meumunicipio.online/ws", ResponseNamespace="https://abrasfipatinga.meumunicipio.online/ws", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RecepcionarLoteRpsSincrono([global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)] string xml) {
            object[] results = this.Invoke("RecepcionarLoteRpsSincrono", new object[] {
                        xml});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public global::System.IAsyncResult BeginRecepcionarLoteRpsSincrono(string xml, global::System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecepcionarLoteRpsSincrono", new object[] {
                        xml}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndRecepcionarLoteRpsSincrono(global::System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://abrasfipatinga.meumunicipio.online/ws#GerarNfse", RequestNamespace="https://abrasfipatinga.meumunicipio.online/ws", ResponseNamespace="https://abrasfipatinga.meumunicipio.online/ws", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GerarNfse([global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)] string xml) {
            object[] results = this.Invoke("GerarNfse", new object[] {
                        xml});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public global::System.IAsyncResult BeginGerarNfse(string xml, global::System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GerarNfse", new object[] {
                        xml}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGerarNfse(global::System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://abrasfipatinga.meumunicipio.online/ws#CancelarNfse", RequestNamespace="https://abrasfipatinga.meumunicipio.online/ws", ResponseNamespace="https://abrasfipatinga.meumunicipio.online/ws", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CancelarNfse([global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)] string xml) {
            object[] results = this.Invoke("CancelarNfse", new object[] {
                        xml});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public global::System.IAsyncResult BeginCancelarNfse(string xml, global::System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelarNfse", new object[] {
                        xml}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndCancelarNfse(global::System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://abrasfipatinga.meumunicipio.online/ws#SubstituirNfse", RequestNamespace="https://abrasfipatinga.meumunicipio.online/ws", ResponseNamespace="https://abrasfipatinga.meumunicipio.online/ws", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SubstituirNfse([global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)] string xml) {
            object[] results = this.Invoke("SubstituirNfse", new object[] {
                        xml});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public global::System.IAsyncResult BeginSubstituirNfse(string xml, global::System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubstituirNfse", new object[] {
                        xml}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSubstituirNfse(global::System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://abrasfipatinga.meumunicipio.online/ws#ConsultarLoteRps", RequestNamespace="https://abrasfipatinga.meumunicipio.online/ws", ResponseNamespace="https://abrasfipatinga.meumunicipio.online/ws", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ConsultarLoteRps([global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)] string xml) {
            object[] results = this.Invoke("ConsultarLoteRps", new object[] {
                        xml});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public global::System.IAsyncResult BeginConsultarLoteRps(string xml, global::System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultarLoteRps", new object[] {
                        xml}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndConsultarLoteRps(global::System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://abrasfipatinga.meumunicipio.online/ws#ConsultarNfsePorRps", RequestNamespace="https://abrasfipatinga.meumunicipio.online/ws", ResponseNamespace="https://abrasfipatinga.meumunicipio.online/ws", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ConsultarNfsePorRps([global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)] string xml) {
            object[] results = this.Invoke("ConsultarNfsePorRps", new object[] {
                        xml});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public global::System.IAsyncResult BeginConsultarNfsePorRps(string xml, global::System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultarNfsePorRps", new object[] {
                        xml}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndConsultarNfsePorRps(global::System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://abrasfipatinga.meumunicipio.online/ws#ConsultarNfseServicoPrestado", RequestNamespace="https://abrasfipatinga.meumunicipio.online/ws", ResponseNamespace="https://abrasfipatinga.meumunicipio.online/ws", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ConsultarNfseServicoPrestado([global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)] string xml) {
            object[] results = this.Invoke("ConsultarNfseServicoPrestado", new object[] {
                        xml});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public global::System.IAsyncResult BeginConsultarNfseServicoPrestado(string xml, global::System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultarNfseServicoPrestado", new object[] {
                        xml}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndConsultarNfseServicoPrestado(global::System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://abrasfipatinga.meumunicipio.online/ws#ConsultarNfseServicoTomado", RequestNamespace="https://abrasfipatinga.meumunicipio.online/ws", ResponseNamespace="https://abrasfipatinga.meumunicipio.online/ws", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ConsultarNfseServicoTomado([global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)] string xml) {
            object[] results = this.Invoke("ConsultarNfseServicoTomado", new object[] {
                        xml});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public global::System.IAsyncResult BeginConsultarNfseServicoTomado(string xml, global::System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultarNfseServicoTomado", new object[] {
                        xml}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndConsultarNfseServicoTomado(global::System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://abrasfipatinga.meumunicipio.online/ws#ConsultarNfseFaixa", RequestNamespace="https://abrasfipatinga.meumunicipio.online/ws", ResponseNamespace="https://abrasfipatinga.meumunicipio.online/ws", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ConsultarNfseFaixa([global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)] string xml) {
            object[] results = this.Invoke("ConsultarNfseFaixa", new object[] {
                        xml});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public global::System.IAsyncResult BeginConsultarNfseFaixa(string xml, global::System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultarNfseFaixa", new object[] {
                        xml}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndConsultarNfseFaixa(global::System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
