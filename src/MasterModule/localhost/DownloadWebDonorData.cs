namespace SolvoRio.DonationSys.MasterModule.localhost {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DownloadWebDonorDataSoap", Namespace="http://tempuri.org/")]
    public partial class DownloadWebDonorData : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback Insert_Update_BatchInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadMemberPersonalProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback CountDownloadMemberPersonalProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadWebUserProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateMemberPersonalProfileDownloadStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadAmendRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback CountAmendRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearAmendRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadMemberGroupHdrInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CountDownloadMemberGroupHdrInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateMemberGroupHdrDownloadStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadMemberGroupItmInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CountDownloadMemberGroupItmInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateMemberGroupItmDownloadStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadWebNotifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback CountDownloadWebNotifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWebNotifyStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadBookInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CountDownloadBookInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateBookDownloadStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadBatchInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CountDownloadBatchInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateBatchDownloadStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadBatchMasInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateBatchMasDownloadStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadWeb_DonMasInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CountDownloadWeb_DonMasInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWeb_DonMasDownloadStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadWeb_DonMFundInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CountDownloadWeb_DonMFundInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWeb_DonMFundDownloadStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadWeb_DonDtlInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CountDownloadWeb_DonDtlInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWeb_DonDtlDownloadStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadWeb_DonFundInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CountDownloadWeb_DonFundInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWeb_DonFundDownloadStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadWeb_DocAttachmentsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CountWeb_DocAttachmentsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadWeb_DocAttachmentsstatusinfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWeb_DocAttachmentsDownloadStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadDonSaveTemplateInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDonSaveTemplateDownloadStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadDonorInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadDonorInfoWithRefOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadTblUploadtightdonorOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadTblUploaddonmasOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadWeb_DonMasInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback tight_WebuserprofileOperationCompleted;
        
        private System.Threading.SendOrPostCallback tight_DonSaveTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback tight_MemberpersonalprofileOperationCompleted;
        
        private System.Threading.SendOrPostCallback tight_MembergroupitmOperationCompleted;
        
        private System.Threading.SendOrPostCallback tight_WebdondtlOperationCompleted;
        
        private System.Threading.SendOrPostCallback tight_WebdonfundOperationCompleted;
        
        private System.Threading.SendOrPostCallback newmemberprofileOperationCompleted;
        
        private System.Threading.SendOrPostCallback newwebmemberprofileOperationCompleted;
        
        private System.Threading.SendOrPostCallback delmemberprofileOperationCompleted;
        
        private System.Threading.SendOrPostCallback delwebmemberprofileOperationCompleted;
        
        private System.Threading.SendOrPostCallback updatememberprofileOperationCompleted;
        
        private System.Threading.SendOrPostCallback updatewebmemberprofileOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearuploadtightTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearuploaddonmasTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearuploadmemberOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadCountrySettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadBankCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadFundCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadBranchOperationCompleted;
        
        private System.Threading.SendOrPostCallback newcountrystateOperationCompleted;
        
        private System.Threading.SendOrPostCallback newbankcodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback newfundcodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback newbranchOperationCompleted;
        
        private System.Threading.SendOrPostCallback delcountrysettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback delbankcodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback delfundcodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback delbranchOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadDonDiscrepancyOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatediscrepancyOperationCompleted;
        
        private System.Threading.SendOrPostCallback newdiscrepancyOperationCompleted;
        
        private System.Threading.SendOrPostCallback delmembergrpitmOperationCompleted;
        
        private System.Threading.SendOrPostCallback newmembergrpitmOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatemembergrpitmOperationCompleted;
        
        private System.Threading.SendOrPostCallback delWebNotifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback Insert_Update_WebNotifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback delBookInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback Insert_Update_BookInfoOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public DownloadWebDonorData() {
            this.Url = global::SolvoRio.DonationSys.MasterModule.Properties.Settings.Default.SolvoRio_DonationSys_MasterModule_localhost_DownloadWebDonorData;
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
        
        public event Insert_Update_BatchInfoCompletedEventHandler Insert_Update_BatchInfoCompleted;
        
        public event DownloadMemberPersonalProfileCompletedEventHandler DownloadMemberPersonalProfileCompleted;
        
        public event CountDownloadMemberPersonalProfileCompletedEventHandler CountDownloadMemberPersonalProfileCompleted;
        
        public event DownloadWebUserProfileCompletedEventHandler DownloadWebUserProfileCompleted;
        
        public event UpdateMemberPersonalProfileDownloadStatusCompletedEventHandler UpdateMemberPersonalProfileDownloadStatusCompleted;
        
        public event DownloadAmendRequestCompletedEventHandler DownloadAmendRequestCompleted;
        
        public event CountAmendRequestCompletedEventHandler CountAmendRequestCompleted;
        
        public event ClearAmendRequestCompletedEventHandler ClearAmendRequestCompleted;
        
        public event DownloadMemberGroupHdrInfoCompletedEventHandler DownloadMemberGroupHdrInfoCompleted;
        
        public event CountDownloadMemberGroupHdrInfoCompletedEventHandler CountDownloadMemberGroupHdrInfoCompleted;
        
        public event UpdateMemberGroupHdrDownloadStatusCompletedEventHandler UpdateMemberGroupHdrDownloadStatusCompleted;
        
        public event DownloadMemberGroupItmInfoCompletedEventHandler DownloadMemberGroupItmInfoCompleted;
        
        public event CountDownloadMemberGroupItmInfoCompletedEventHandler CountDownloadMemberGroupItmInfoCompleted;
    }
}
