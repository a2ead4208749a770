/*
 * Downloads a report into the stream that the caller placed in request.Report, then flushes it and
 * rewinds it to the start so that it can be read at once.
 */
using System.IO;
using MarketplaceWebService.Model;

namespace MarketplaceWebService.Samples
{
    public static class GetReportSample
    {
        /// <summary>
        /// レポートを request.Report に書き、フラッシュして先頭に戻す (呼び出し側がそのまま読めるように)
        /// </summary>
        public static void InvokeGetReport(MarketplaceWebService service, GetReportRequest request)
        {
            service.GetReport(request);
            request.Report.Flush();
            request.Report.Seek(0, SeekOrigin.Begin);
        }
    }
}
