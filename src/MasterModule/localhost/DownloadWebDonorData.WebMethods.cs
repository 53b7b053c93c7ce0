// The web methods that TransferWebData calls, written as a wsdl-generated SOAP 1.1 client proxy writes them.
namespace SolvoRio.DonationSys.MasterModule.localhost {
    using System.ComponentModel;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;

    public partial class DownloadWebDonorData {
        /// <summary>
        /// Reports whether a URL names the local host on a port of 1024 or above; null or empty
        /// text returns false before any parsing.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            if (string.IsNullOrEmpty(url)) return false;
            // A relative or malformed URL makes the Uri constructor throw UriFormatException
            // rather than return false.
            System.Uri wsUri = new System.Uri(url);
            // Only the host name localhost, in any letter case, passes, and a numeric host fails
            // the compare. With that host, port 80 gives false and port 8080 gives true.
            return wsUri.Port >= 1024 && string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0;
        }
        /// <summary>
        /// Literal, wrapped document style: count is sent as a child of a request element named
        /// after the method, and the attribute's first argument becomes the SOAPAction header.
        /// Invoke returns the result first and the ref value second, which is why results[1]
        /// refreshes count.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadMemberPersonalProfile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadMemberPersonalProfile(ref float count) { object[] results = this.Invoke("DownloadMemberPersonalProfile", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// The string passed to Invoke must equal the C# method name, because Invoke looks up this
        /// method's SOAP settings by that name; renaming one without the other breaks the call.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadWebUserProfile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadWebUserProfile(ref float count) { object[] results = this.Invoke("DownloadWebUserProfile", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// count is written back only after Invoke returns. When the call throws, as a
        /// SoapException for a fault or a WebException for transport trouble, the caller's count
        /// keeps its old value.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadAmendRequest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadAmendRequest(ref float count) { object[] results = this.Invoke("DownloadAmendRequest", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// A float holds every whole number up to 16,777,216 exactly; a count of 16,777,217 would
        /// be held as 16,777,216.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadMemberGroupHdrInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadMemberGroupHdrInfo(ref float count) { object[] results = this.Invoke("DownloadMemberGroupHdrInfo", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// The unboxing cast to float needs the response value to be a boxed float, which the
        /// serializer produces from the ref parameter's float type.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadMemberGroupItmInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadMemberGroupItmInfo(ref float count) { object[] results = this.Invoke("DownloadMemberGroupItmInfo", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// Invoke is synchronous: the calling thread waits until the response arrives or the
        /// request times out.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadBookInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadBookInfo(ref float count) { object[] results = this.Invoke("DownloadBookInfo", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// The cast to string passes a null result through unchanged, so a null reply reaches the
        /// caller as null.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadBatchInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadBatchInfo(ref float count) { object[] results = this.Invoke("DownloadBatchInfo", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// Element names on the wire come from the parameter names, so renaming count changes the
        /// request the service receives.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadWeb_DonMasInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadWeb_DonMasInfo(ref float count) { object[] results = this.Invoke("DownloadWeb_DonMasInfo", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// Request and response elements both sit in the namespaces given by the attribute, which
        /// must match the service's description.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadWeb_DonMFundInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadWeb_DonMFundInfo(ref float count) { object[] results = this.Invoke("DownloadWeb_DonMFundInfo", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// The same one-in, one-back pattern: the current count travels out, the service's count
        /// replaces it, and the string result is returned.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadWeb_DonDtlInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadWeb_DonDtlInfo(ref float count) { object[] results = this.Invoke("DownloadWeb_DonDtlInfo", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// Only the object array's order ties arguments to the SOAP parameters, so it must follow
        /// the C# parameter order.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadWeb_DonFundInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadWeb_DonFundInfo(ref float count) { object[] results = this.Invoke("DownloadWeb_DonFundInfo", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// Results beyond index 1 are never read; with one ref parameter the array holds exactly
        /// the result and the count.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadWeb_DocAttachmentsInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadWeb_DocAttachmentsInfo(ref float count) { object[] results = this.Invoke("DownloadWeb_DocAttachmentsInfo", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// The method name keeps its lower-case tail, and both the SOAPAction and the Invoke name
        /// must match it character for character.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadWeb_DocAttachmentsstatusinfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadWeb_DocAttachmentsstatusinfo(ref float count) { object[] results = this.Invoke("DownloadWeb_DocAttachmentsstatusinfo", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// Nothing here inspects or parses the returned string; any reading of it is left to the
        /// caller.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadDonSaveTemplateInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadDonSaveTemplateInfo(ref float count) { object[] results = this.Invoke("DownloadDonSaveTemplateInfo", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// Passing count by ref updates the caller's variable in place; a literal or a property
        /// cannot be passed, only a variable, field or array element.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadCountrySetting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadCountrySetting(ref float count) { object[] results = this.Invoke("DownloadCountrySetting", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// A SOAP fault reply surfaces as a SoapException from Invoke, and no partial result is
        /// returned.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadBankCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadBankCode(ref float count) { object[] results = this.Invoke("DownloadBankCode", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// Index 0 of Invoke's result always holds the method's return value.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadFundCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadFundCode(ref float count) { object[] results = this.Invoke("DownloadFundCode", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// The request carries count as its only input.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadBranch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadBranch(ref float count) { object[] results = this.Invoke("DownloadBranch", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// The reply's first element becomes the return string and its second the new count, in the
        /// order Invoke lists them.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadDonDiscrepancy", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadDonDiscrepancy(ref float count) { object[] results = this.Invoke("DownloadDonDiscrepancy", new object[] { count }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// Two inputs go out, count then status, but only count is ref, so results[1] is the
        /// returned count and status is never written back.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/DownloadWebNotify", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string DownloadWebNotify(ref float count, string status) { object[] results = this.Invoke("DownloadWebNotify", new object[] { count, status }); count = (float)results[1]; return (string)results[0]; }
        /// <summary>
        /// An empty argument array sends the wrapper element with no children; the first result is
        /// unboxed straight to int.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/CountDownloadMemberPersonalProfile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int CountDownloadMemberPersonalProfile() { return (int)this.Invoke("CountDownloadMemberPersonalProfile", new object[0])[0]; }
        /// <summary>
        /// Because the result is read by unboxing to int, the service's value must fit the xs:int
        /// range, up to 2,147,483,647.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/CountAmendRequest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int CountAmendRequest() { return (int)this.Invoke("CountAmendRequest", new object[0])[0]; }
        /// <summary>
        /// A count call passes nothing in and returns only the integer; there is no ref value to
        /// refresh.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/CountDownloadMemberGroupHdrInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int CountDownloadMemberGroupHdrInfo() { return (int)this.Invoke("CountDownloadMemberGroupHdrInfo", new object[0])[0]; }
        /// <summary>
        /// Invoke is indexed with [0] directly, so the result array is never stored; a failure
        /// inside Invoke propagates before the cast runs.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/CountDownloadMemberGroupItmInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int CountDownloadMemberGroupItmInfo() { return (int)this.Invoke("CountDownloadMemberGroupItmInfo", new object[0])[0]; }
        /// <summary>
        /// Being synchronous, a slow count reply holds up the caller just as a download call does.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/CountDownloadBookInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int CountDownloadBookInfo() { return (int)this.Invoke("CountDownloadBookInfo", new object[0])[0]; }
        /// <summary>
        /// Casting with (int) rather than Convert means only an exact boxed Int32 unboxes; any
        /// other boxed numeric type would throw.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/CountDownloadBatchInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int CountDownloadBatchInfo() { return (int)this.Invoke("CountDownloadBatchInfo", new object[0])[0]; }
        /// <summary>
        /// The action string and the Invoke name repeat the method name exactly, and the three must
        /// change together.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/CountDownloadWeb_DonMasInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int CountDownloadWeb_DonMasInfo() { return (int)this.Invoke("CountDownloadWeb_DonMasInfo", new object[0])[0]; }
        /// <summary>
        /// Returns a plain int, unlike the download calls, which report their count through a ref
        /// float.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/CountDownloadWeb_DonMFundInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int CountDownloadWeb_DonMFundInfo() { return (int)this.Invoke("CountDownloadWeb_DonMFundInfo", new object[0])[0]; }
        /// <summary>
        /// Zero is a valid reply and is returned like any other number; nothing here treats it
        /// specially.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/CountDownloadWeb_DonDtlInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int CountDownloadWeb_DonDtlInfo() { return (int)this.Invoke("CountDownloadWeb_DonDtlInfo", new object[0])[0]; }
        /// <summary>
        /// Same shape as the other count calls: no input, one Int32 back.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/CountDownloadWeb_DonFundInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int CountDownloadWeb_DonFundInfo() { return (int)this.Invoke("CountDownloadWeb_DonFundInfo", new object[0])[0]; }
        /// <summary>
        /// The name lacks the Download prefix of its neighbours, and both the action and the Invoke
        /// string follow the method name as written.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/CountWeb_DocAttachmentsInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int CountWeb_DocAttachmentsInfo() { return (int)this.Invoke("CountWeb_DocAttachmentsInfo", new object[0])[0]; }
        /// <summary>
        /// The one count call with an input: status is sent as the only element of the request, and
        /// nothing comes back besides the int.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/CountDownloadWebNotify", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int CountDownloadWebNotify(string status) { return (int)this.Invoke("CountDownloadWebNotify", new object[] { status })[0]; }
        /// <summary>
        /// xml is serialized as the text of one string element, so markup characters in it are
        /// escaped (&lt; becomes &amp;lt;) and the service receives the same string, not nested XML
        /// nodes.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Insert_Update_BatchInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string Insert_Update_BatchInfo(string xml) { return (string)this.Invoke("Insert_Update_BatchInfo", new object[] { xml })[0]; }
        /// <summary>
        /// Sends one string and returns one string; neither the argument nor the reply is checked
        /// here.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/UpdateMemberPersonalProfileDownloadStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string UpdateMemberPersonalProfileDownloadStatus(string xml) { return (string)this.Invoke("UpdateMemberPersonalProfileDownloadStatus", new object[] { xml })[0]; }
        /// <summary>
        /// The reply string is the only thing returned; there is no ref value, so nothing past
        /// index 0 is read.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/UpdateMemberGroupHdrDownloadStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string UpdateMemberGroupHdrDownloadStatus(string xml) { return (string)this.Invoke("UpdateMemberGroupHdrDownloadStatus", new object[] { xml })[0]; }
        /// <summary>
        /// Shares the xml-in, string-out shape of the other status updates, and only the action and
        /// element names differ.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/UpdateMemberGroupItmDownloadStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string UpdateMemberGroupItmDownloadStatus(string xml) { return (string)this.Invoke("UpdateMemberGroupItmDownloadStatus", new object[] { xml })[0]; }
        /// <summary>
        /// The parameter name xml becomes the request's child element name, so renaming it changes
        /// the wire format.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/UpdateBookDownloadStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string UpdateBookDownloadStatus(string xml) { return (string)this.Invoke("UpdateBookDownloadStatus", new object[] { xml })[0]; }
        /// <summary>
        /// The caller blocks until the service replies or the proxy's timeout expires.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/UpdateBatchDownloadStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string UpdateBatchDownloadStatus(string xml) { return (string)this.Invoke("UpdateBatchDownloadStatus", new object[] { xml })[0]; }
        /// <summary>
        /// Any SoapException or WebException reaches the caller unchanged; nothing here catches or
        /// retries.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/UpdateWeb_DonMasDownloadStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string UpdateWeb_DonMasDownloadStatus(string xml) { return (string)this.Invoke("UpdateWeb_DonMasDownloadStatus", new object[] { xml })[0]; }
        /// <summary>
        /// Index 0 of the result array carries the reply string; the cast passes null through, so a
        /// null reply arrives as null.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/UpdateWeb_DonMFundDownloadStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string UpdateWeb_DonMFundDownloadStatus(string xml) { return (string)this.Invoke("UpdateWeb_DonMFundDownloadStatus", new object[] { xml })[0]; }
        /// <summary>
        /// The argument array holds only xml, in the single slot that the one parameter needs.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/UpdateWeb_DonDtlDownloadStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string UpdateWeb_DonDtlDownloadStatus(string xml) { return (string)this.Invoke("UpdateWeb_DonDtlDownloadStatus", new object[] { xml })[0]; }
        /// <summary>
        /// The action string, the Invoke name and the C# name must stay identical for the proxy to
        /// route the call.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/UpdateWeb_DonFundDownloadStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string UpdateWeb_DonFundDownloadStatus(string xml) { return (string)this.Invoke("UpdateWeb_DonFundDownloadStatus", new object[] { xml })[0]; }
        /// <summary>
        /// Passing xml by value means the caller's string is never replaced, whatever the service
        /// does with it.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/UpdateWeb_DocAttachmentsDownloadStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string UpdateWeb_DocAttachmentsDownloadStatus(string xml) { return (string)this.Invoke("UpdateWeb_DocAttachmentsDownloadStatus", new object[] { xml })[0]; }
        /// <summary>
        /// One string in, one string out; the proxy hands the reply back without reading it.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/UpdateDonSaveTemplateDownloadStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string UpdateDonSaveTemplateDownloadStatus(string xml) { return (string)this.Invoke("UpdateDonSaveTemplateDownloadStatus", new object[] { xml })[0]; }
        /// <summary>
        /// Takes the same single xml string as the status updates and returns the reply text.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/UploadWeb_DonMasInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string UploadWeb_DonMasInfo(string xml) { return (string)this.Invoke("UploadWeb_DonMasInfo", new object[] { xml })[0]; }
        /// <summary>
        /// The tight_ calls share one shape: a single xml string in, the reply string back.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/tight_Webuserprofile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string tight_Webuserprofile(string xml) { return (string)this.Invoke("tight_Webuserprofile", new object[] { xml })[0]; }
        /// <summary>
        /// The action and the Invoke name keep the tight_ prefix and the mixed case exactly as the
        /// method is named.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/tight_DonSaveTemplate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string tight_DonSaveTemplate(string xml) { return (string)this.Invoke("tight_DonSaveTemplate", new object[] { xml })[0]; }
        /// <summary>
        /// Lower-case letters in the name are part of the SOAP action, so the case must match the
        /// service.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/tight_Memberpersonalprofile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string tight_Memberpersonalprofile(string xml) { return (string)this.Invoke("tight_Memberpersonalprofile", new object[] { xml })[0]; }
        /// <summary>
        /// Nothing is returned besides the reply string; xml is not a ref parameter, so the
        /// caller's value is unchanged.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/tight_Membergroupitm", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string tight_Membergroupitm(string xml) { return (string)this.Invoke("tight_Membergroupitm", new object[] { xml })[0]; }
        /// <summary>
        /// A fault from the service comes back as a SoapException thrown out of Invoke.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/tight_Webdondtl", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string tight_Webdondtl(string xml) { return (string)this.Invoke("tight_Webdondtl", new object[] { xml })[0]; }
        /// <summary>
        /// Same shape as the other tight_ calls, with its own action and element names.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/tight_Webdonfund", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string tight_Webdonfund(string xml) { return (string)this.Invoke("tight_Webdonfund", new object[] { xml })[0]; }
        /// <summary>
        /// The new, del and update calls keep their lower-case method names, and their request
        /// elements are named after them.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/newmemberprofile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string newmemberprofile(string xml) { return (string)this.Invoke("newmemberprofile", new object[] { xml })[0]; }
        /// <summary>
        /// Takes and returns strings only, so the service defines what the xml and the reply
        /// contain.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/newwebmemberprofile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string newwebmemberprofile(string xml) { return (string)this.Invoke("newwebmemberprofile", new object[] { xml })[0]; }
        /// <summary>
        /// A single string argument goes out, and the reply string is returned without checks.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/delmemberprofile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string delmemberprofile(string xml) { return (string)this.Invoke("delmemberprofile", new object[] { xml })[0]; }
        /// <summary>
        /// Matches delmemberprofile in shape: one xml element out, one string back.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/delwebmemberprofile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string delwebmemberprofile(string xml) { return (string)this.Invoke("delwebmemberprofile", new object[] { xml })[0]; }
        /// <summary>
        /// Wrapped style puts xml inside an element named updatememberprofile in the request
        /// namespace.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/updatememberprofile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string updatememberprofile(string xml) { return (string)this.Invoke("updatememberprofile", new object[] { xml })[0]; }
        /// <summary>
        /// Same exchange as updatememberprofile, under its own action.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/updatewebmemberprofile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string updatewebmemberprofile(string xml) { return (string)this.Invoke("updatewebmemberprofile", new object[] { xml })[0]; }
        /// <summary>
        /// Escaping applies here too: the xml text is sent as character data, not as child
        /// elements.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/newcountrystate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string newcountrystate(string xml) { return (string)this.Invoke("newcountrystate", new object[] { xml })[0]; }
        /// <summary>
        /// One string in, one string out.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/newbankcode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string newbankcode(string xml) { return (string)this.Invoke("newbankcode", new object[] { xml })[0]; }
        /// <summary>
        /// The reply is cast to string and returned; a null reply stays null.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/newfundcode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string newfundcode(string xml) { return (string)this.Invoke("newfundcode", new object[] { xml })[0]; }
        /// <summary>
        /// Sends only xml; no count or status travels with it.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/newbranch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string newbranch(string xml) { return (string)this.Invoke("newbranch", new object[] { xml })[0]; }
        /// <summary>
        /// The argument is named City, so the request element is City, not xml; renaming the
        /// parameter changes what the service receives.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/delcountrysetting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string delcountrysetting(string City) { return (string)this.Invoke("delcountrysetting", new object[] { City })[0]; }
        /// <summary>
        /// Here the request element is DESCRIPTION in capitals, taken from the parameter name.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/delbankcode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string delbankcode(string DESCRIPTION) { return (string)this.Invoke("delbankcode", new object[] { DESCRIPTION })[0]; }
        /// <summary>
        /// Also sends an element named DESCRIPTION, and differs from delbankcode only in its action
        /// and wrapper names.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/delfundcode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string delfundcode(string DESCRIPTION) { return (string)this.Invoke("delfundcode", new object[] { DESCRIPTION })[0]; }
        /// <summary>
        /// The single element sent is named Code after the parameter.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/delbranch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string delbranch(string Code) { return (string)this.Invoke("delbranch", new object[] { Code })[0]; }
        /// <summary>
        /// Updatediscrepancy starts with a capital, unlike newdiscrepancy, and the action must keep
        /// that case.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Updatediscrepancy", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string Updatediscrepancy(string xml) { return (string)this.Invoke("Updatediscrepancy", new object[] { xml })[0]; }
        /// <summary>
        /// One xml string out, the reply string back.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/newdiscrepancy", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string newdiscrepancy(string xml) { return (string)this.Invoke("newdiscrepancy", new object[] { xml })[0]; }
        /// <summary>
        /// The membergrpitm calls all take one xml string, and only the action and wrapper names
        /// differ.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/delmembergrpitm", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string delmembergrpitm(string xml) { return (string)this.Invoke("delmembergrpitm", new object[] { xml })[0]; }
        /// <summary>
        /// Blocks until the reply or the timeout, like every call in this proxy.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/newmembergrpitm", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string newmembergrpitm(string xml) { return (string)this.Invoke("newmembergrpitm", new object[] { xml })[0]; }
        /// <summary>
        /// The capital U in the name is part of both the SOAP action and the Invoke lookup.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Updatemembergrpitm", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string Updatemembergrpitm(string xml) { return (string)this.Invoke("Updatemembergrpitm", new object[] { xml })[0]; }
        /// <summary>
        /// Transport or fault errors propagate to the caller, and no message is logged here.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/delWebNotify", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string delWebNotify(string xml) { return (string)this.Invoke("delWebNotify", new object[] { xml })[0]; }
        /// <summary>
        /// The reply string is returned unread.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Insert_Update_WebNotify", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string Insert_Update_WebNotify(string xml) { return (string)this.Invoke("Insert_Update_WebNotify", new object[] { xml })[0]; }
        /// <summary>
        /// Sends the xml text as one escaped element.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/delBookInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string delBookInfo(string xml) { return (string)this.Invoke("delBookInfo", new object[] { xml })[0]; }
        /// <summary>
        /// Same single-string exchange as Insert_Update_WebNotify.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Insert_Update_BookInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string Insert_Update_BookInfo(string xml) { return (string)this.Invoke("Insert_Update_BookInfo", new object[] { xml })[0]; }
        /// <summary>
        /// Two inputs, xml then status, are sent in that order as sibling elements, and only the
        /// string result comes back.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/UpdateWebNotifyStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string UpdateWebNotifyStatus(string xml, string status) { return (string)this.Invoke("UpdateWebNotifyStatus", new object[] { xml, status })[0]; }
        /// <summary>
        /// The Clear calls send an empty wrapper element and return only the reply string.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ClearAmendRequest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ClearAmendRequest() { return (string)this.Invoke("ClearAmendRequest", new object[0])[0]; }
        /// <summary>
        /// No argument travels with this request, and the reply is the only result.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ClearuploadtightTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ClearuploadtightTable() { return (string)this.Invoke("ClearuploadtightTable", new object[0])[0]; }
        /// <summary>
        /// Same empty request as the other Clear calls, with its own action name.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ClearuploaddonmasTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string ClearuploaddonmasTable() { return (string)this.Invoke("ClearuploaddonmasTable", new object[0])[0]; }
        /// <summary>
        /// Last of the Clear calls: an empty argument array in, a string out.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Clearuploadmember", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string Clearuploadmember() { return (string)this.Invoke("Clearuploadmember", new object[0])[0]; }
    }
    /// <summary>
    /// Completion handler types, each receiving the sender and an AsyncCompletedEventArgs. The args
    /// expose Error, Cancelled and UserState but carry no typed result, so a returned string or
    /// count cannot be read from them.
    /// </summary>
    public delegate void Insert_Update_BatchInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// Error is null when the operation finished without an exception.
    /// </summary>
    public delegate void DownloadMemberPersonalProfileCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// Though every signature here is the same, each delegate is a distinct type: an instance of
    /// one cannot be assigned to another without creating a new delegate from it.
    /// </summary>
    public delegate void CountDownloadMemberPersonalProfileCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void DownloadWebUserProfileCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// Any method with the shape (object, AsyncCompletedEventArgs) can be bound to this type or to
    /// its siblings.
    /// </summary>
    public delegate void UpdateMemberPersonalProfileDownloadStatusCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void DownloadAmendRequestCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void CountAmendRequestCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// Cancelled is true when the operation was cancelled rather than run to its end.
    /// </summary>
    public delegate void ClearAmendRequestCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void DownloadMemberGroupHdrInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void CountDownloadMemberGroupHdrInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// UserState returns the object the args were built with, which lets one handler tell several
    /// operations apart.
    /// </summary>
    public delegate void UpdateMemberGroupHdrDownloadStatusCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void DownloadMemberGroupItmInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void CountDownloadMemberGroupItmInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void UpdateMemberGroupItmDownloadStatusCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// Combining handlers with += gives a multicast delegate that calls each one in the order
    /// added.
    /// </summary>
    public delegate void DownloadWebNotifyCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void CountDownloadWebNotifyCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// If one handler in a multicast chain throws, the handlers after it are not called.
    /// </summary>
    public delegate void UpdateWebNotifyStatusCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void DownloadBookInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void CountDownloadBookInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// Invoking a null delegate field throws NullReferenceException, so whatever raises the event
    /// must check for subscribers first.
    /// </summary>
    public delegate void UpdateBookDownloadStatusCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void DownloadBatchInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void CountDownloadBatchInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void UpdateBatchDownloadStatusCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// Same handler shape as the rest, under its own name.
    /// </summary>
    public delegate void DownloadBatchMasInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void UpdateBatchMasDownloadStatusCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void DownloadWeb_DonMasInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void CountDownloadWeb_DonMasInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// sender is typed as object, so a handler must cast it to reach the proxy's members.
    /// </summary>
    public delegate void UpdateWeb_DonMasDownloadStatusCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void DownloadWeb_DonMFundInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void CountDownloadWeb_DonMFundInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// A handler can also receive a derived args object, since the parameter is the
    /// AsyncCompletedEventArgs base type.
    /// </summary>
    public delegate void UpdateWeb_DonMFundDownloadStatusCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void DownloadWeb_DonDtlInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void CountDownloadWeb_DonDtlInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// Declared at namespace level, these types are visible outside the proxy class under the
    /// localhost namespace.
    /// </summary>
    public delegate void UpdateWeb_DonDtlDownloadStatusCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void DownloadWeb_DonFundInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void CountDownloadWeb_DonFundInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    /// <summary>
    /// Last of the handler types; like the rest it returns void, so nothing a handler computes
    /// flows back to the code that raised the event.
    /// </summary>
    public delegate void UpdateWeb_DonFundDownloadStatusCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
}
