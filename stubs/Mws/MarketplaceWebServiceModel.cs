// マーケットプレイス Web サービスのクライアントライブラリの代わり (stand-in)。環境変数 MWS_STANDIN_DATA のフォルダから答える。
using System.Collections.Generic;
using System.IO;

namespace MarketplaceWebService.Model
{
    public class IdList
    {
        public List<string> Id { get; set; } = new List<string>();
    }

    public class RequestReportRequest
    {
        public string Merchant { get; set; }
        public IdList MarketplaceIdList { get; set; }
        public string ReportType { get; set; }
    }

    public class RequestReportResponse
    {
        public RequestReportResult RequestReportResult { get; set; } = new RequestReportResult();
    }

    public class RequestReportResult
    {
        public ReportRequestInfo ReportRequestInfo { get; set; } = new ReportRequestInfo();
    }

    public class ReportRequestInfo
    {
        public string ReportRequestId { get; set; }
        public string ReportProcessingStatus { get; set; }
        public string GeneratedReportId { get; set; }
    }

    public class GetReportRequestListRequest
    {
        public string Merchant { get; set; }
        public IdList ReportRequestIdList { get; set; }
    }

    public class GetReportRequestListResponse
    {
        public GetReportRequestListResult GetReportRequestListResult { get; set; } = new GetReportRequestListResult();
    }

    public class GetReportRequestListResult
    {
        public List<ReportRequestInfo> ReportRequestInfo { get; set; } = new List<ReportRequestInfo>();
    }

    public class GetReportRequest
    {
        public string Merchant { get; set; }
        public string ReportId { get; set; }
        /// <summary>レポートの書き込み先</summary>
        public Stream Report { get; set; }
    }

    /// <summary>
    /// Empty here; the real response carries the report's ContentMD5 in a GetReportResult.
    /// </summary>
    public class GetReportResponse
    {
    }

    public class SubmitFeedRequest
    {
        public string Merchant { get; set; }
        public IdList MarketplaceIdList { get; set; }
        public string FeedType { get; set; }
        public Stream FeedContent { get; set; }
        /// <summary>FeedContent の MD5 (Base64)</summary>
        public string ContentMD5 { get; set; }
    }

    public class SubmitFeedResponse
    {
        public SubmitFeedResult SubmitFeedResult { get; set; } = new SubmitFeedResult();
    }

    public class SubmitFeedResult
    {
        public FeedSubmissionInfo FeedSubmissionInfo { get; set; } = new FeedSubmissionInfo();
    }

    public class FeedSubmissionInfo
    {
        public string FeedSubmissionId { get; set; }
        public string FeedProcessingStatus { get; set; }
    }
}
