/*
 * Submits a report request and returns the request ID from the response's ReportRequestInfo.
 */
using MarketplaceWebService.Model;

namespace MarketplaceWebService.Samples
{
    public static class RequestReportSample
    {
        /// <summary>
        /// レポートを依頼して ReportRequestId を返す
        /// </summary>
        public static string InvokeRequestReport(MarketplaceWebService service, RequestReportRequest request)
        {
            RequestReportResponse response = service.RequestReport(request);
            return response.RequestReportResult.ReportRequestInfo.ReportRequestId;
        }
    }
}
