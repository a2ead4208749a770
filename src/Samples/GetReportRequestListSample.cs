/*
 * Fetches the report request list once and returns the processing status and generated report ID
 * of its first entry.
 */
using MarketplaceWebService.Model;

namespace MarketplaceWebService.Samples
{
    public static class GetReportRequestListSample
    {
        /// <summary>
        /// { 処理状況, GeneratedReportId } を返す
        /// </summary>
        public static string[] InvokeGetReportRequestList(MarketplaceWebService service, GetReportRequestListRequest request)
        {
            string[] result = new string[2];
            GetReportRequestListResponse response = service.GetReportRequestList(request);
            foreach (ReportRequestInfo info in response.GetReportRequestListResult.ReportRequestInfo)
            {
                result[0] = info.ReportProcessingStatus;
                result[1] = info.GeneratedReportId;
                // Only the first entry is read, and with no entries both slots stay null.
                break;
            }
            return result;
        }
    }
}
