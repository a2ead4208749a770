// マーケットプレイス Web サービスのクライアントライブラリの代わり (stand-in)。環境変数 MWS_STANDIN_DATA のフォルダから答える。
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using MarketplaceWebService.Model;

namespace MarketplaceWebService
{
    public class MarketplaceWebServiceConfig
    {
        public string ServiceURL { get; set; }
    }

    public class MarketplaceWebServiceException : Exception
    {
        public MarketplaceWebServiceException(string message) : base(message) { }
    }

    /// <summary>レポートとフィードのサービス</summary>
    public interface MarketplaceWebService
    {
        RequestReportResponse RequestReport(RequestReportRequest request);
        GetReportRequestListResponse GetReportRequestList(GetReportRequestListRequest request);
        GetReportResponse GetReport(GetReportRequest request);
        SubmitFeedResponse SubmitFeed(SubmitFeedRequest request);
    }

    /// <summary>
    /// reports/&lt;ReportType&gt;.txt をそのままレポートとして返し、フィードを feeds/ に置く。
    /// </summary>
    public class MarketplaceWebServiceClient : MarketplaceWebService
    {
        // 依頼されたレポートの種類 (ReportRequestId と GeneratedReportId は 1 から振った同じ番号)
        private static readonly List<string> requested = new List<string>();

        /// <summary>
        /// This stub ignores every argument, so the keys and the service URL have no effect; the
        /// library's client uses them to sign and send each request.
        /// </summary>
        public MarketplaceWebServiceClient(string awsAccessKeyId, string awsSecretAccessKey, string applicationName, string applicationVersion, MarketplaceWebServiceConfig config)
        {
        }

        private static string ReportPath(string reportType)
        {
            return Path.Combine(Path.Combine(StandInData.Folder, "reports"), reportType + ".txt");
        }

        public RequestReportResponse RequestReport(RequestReportRequest request)
        {
            requested.Add(request.ReportType);
            RequestReportResponse response = new RequestReportResponse();
            response.RequestReportResult.ReportRequestInfo.ReportRequestId = requested.Count.ToString();
            return response;
        }

        public GetReportRequestListResponse GetReportRequestList(GetReportRequestListRequest request)
        {
            GetReportRequestListResponse response = new GetReportRequestListResponse();
            foreach (string id in request.ReportRequestIdList.Id)
            {
                int n;
                if (!int.TryParse(id, out n) || n < 1 || n > requested.Count)
                {
                    continue;
                }
                ReportRequestInfo info = new ReportRequestInfo();
                // ファイルがあれば出来上がり、無ければデータなし
                if (File.Exists(ReportPath(requested[n - 1])))
                {
                    // The status is final on the first poll, unlike the service, where a report
                    // request passes through submitted and in-progress states first.
                    info.ReportProcessingStatus = "_DONE_";
                    info.GeneratedReportId = id;
                }
                else
                {
                    info.ReportProcessingStatus = "_DONE_NO_DATA_";
                }
                response.GetReportRequestListResult.ReportRequestInfo.Add(info);
            }
            return response;
        }

        public GetReportResponse GetReport(GetReportRequest request)
        {
            int n;
            if (!int.TryParse(request.ReportId, out n) || n < 1 || n > requested.Count)
            {
                throw new MarketplaceWebServiceException("ReportId " + request.ReportId + " のレポートはありません。");
            }
            byte[] body = File.ReadAllBytes(ReportPath(requested[n - 1]));
            request.Report.Write(body, 0, body.Length);
            return new GetReportResponse();
        }

        public SubmitFeedResponse SubmitFeed(SubmitFeedRequest request)
        {
            MemoryStream content = new MemoryStream();
            request.FeedContent.CopyTo(content);
            byte[] body = content.ToArray();
            string md5;
            using (MD5 m = MD5.Create())
            {
                md5 = Convert.ToBase64String(m.ComputeHash(body));
            }
            if (md5 != request.ContentMD5)
            {
                throw new MarketplaceWebServiceException("ContentMD5 がフィードの内容と一致しません。");
            }

            string feeds = Path.Combine(StandInData.Folder, "feeds");
            Directory.CreateDirectory(feeds);
            int id = 1;
            while (File.Exists(Path.Combine(feeds, id + ".txt")))
            {
                id++;
            }
            File.WriteAllBytes(Path.Combine(feeds, id + ".txt"), body);

            SubmitFeedResponse response = new SubmitFeedResponse();
            response.SubmitFeedResult.FeedSubmissionInfo.FeedSubmissionId = id.ToString();
            response.SubmitFeedResult.FeedSubmissionInfo.FeedProcessingStatus = "_SUBMITTED_";
            return response;
        }
    }
}
