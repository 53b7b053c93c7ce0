/*
 * Declares the public completion events of a SOAP-over-HTTP web service client, as the partial
 * class derives from SoapHttpClientProtocol. The events are grouped by record kind, and most kinds
 * have a download event, a count event and a status-update event. Each event has its own handler
 * delegate type, so subscribers attach per operation rather than through one shared callback.
 */
namespace SolvoRio.DonationSys.MasterModule.localhost {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    public partial class DownloadWebDonorData : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// MemberGroupItm has only a status-update event here, with no matching download or count
        /// event among these declarations.
        /// </summary>
        public event UpdateMemberGroupItmDownloadStatusCompletedEventHandler UpdateMemberGroupItmDownloadStatusCompleted;

        /// <summary>
        /// This is a field-like event, so its delegate stays null until a handler is added with +=,
        /// and any code that raises it must check for null first. The same holds for every event
        /// below.
        /// </summary>
        public event DownloadWebNotifyCompletedEventHandler DownloadWebNotifyCompleted;

        public event CountDownloadWebNotifyCompletedEventHandler CountDownloadWebNotifyCompleted;

        public event UpdateWebNotifyStatusCompletedEventHandler UpdateWebNotifyStatusCompleted;

        public event DownloadBookInfoCompletedEventHandler DownloadBookInfoCompleted;

        public event CountDownloadBookInfoCompletedEventHandler CountDownloadBookInfoCompleted;

        public event UpdateBookDownloadStatusCompletedEventHandler UpdateBookDownloadStatusCompleted;

        public event DownloadBatchInfoCompletedEventHandler DownloadBatchInfoCompleted;

        public event CountDownloadBatchInfoCompletedEventHandler CountDownloadBatchInfoCompleted;

        public event UpdateBatchDownloadStatusCompletedEventHandler UpdateBatchDownloadStatusCompleted;

        /// <summary>
        /// Unlike the neighbouring groups, BatchMas has download and status-update events but no
        /// count event.
        /// </summary>
        public event DownloadBatchMasInfoCompletedEventHandler DownloadBatchMasInfoCompleted;

        public event UpdateBatchMasDownloadStatusCompletedEventHandler UpdateBatchMasDownloadStatusCompleted;

        /// <summary>
        /// The Web_Don groups (Mas, MFund, Dtl and Fund) each have the full set of download, count
        /// and status-update events.
        /// </summary>
        public event DownloadWeb_DonMasInfoCompletedEventHandler DownloadWeb_DonMasInfoCompleted;

        public event CountDownloadWeb_DonMasInfoCompletedEventHandler CountDownloadWeb_DonMasInfoCompleted;

        public event UpdateWeb_DonMasDownloadStatusCompletedEventHandler UpdateWeb_DonMasDownloadStatusCompleted;

        public event DownloadWeb_DonMFundInfoCompletedEventHandler DownloadWeb_DonMFundInfoCompleted;

        public event CountDownloadWeb_DonMFundInfoCompletedEventHandler CountDownloadWeb_DonMFundInfoCompleted;

        public event UpdateWeb_DonMFundDownloadStatusCompletedEventHandler UpdateWeb_DonMFundDownloadStatusCompleted;

        public event DownloadWeb_DonDtlInfoCompletedEventHandler DownloadWeb_DonDtlInfoCompleted;

        public event CountDownloadWeb_DonDtlInfoCompletedEventHandler CountDownloadWeb_DonDtlInfoCompleted;

        public event UpdateWeb_DonDtlDownloadStatusCompletedEventHandler UpdateWeb_DonDtlDownloadStatusCompleted;

        public event DownloadWeb_DonFundInfoCompletedEventHandler DownloadWeb_DonFundInfoCompleted;

        public event CountDownloadWeb_DonFundInfoCompletedEventHandler CountDownloadWeb_DonFundInfoCompleted;

        public event UpdateWeb_DonFundDownloadStatusCompletedEventHandler UpdateWeb_DonFundDownloadStatusCompleted;
    }
}
