// マーケットプレイス Web サービスのクライアントライブラリの代わり (stand-in、MWS_STANDIN_DATA のフォルダから答える) のうち、旧 DisplayResponse(ItemLookupResponse, …) が読む商品広告 API の応答の型 (値を入れるだけ)。
namespace AmazonProductAdvtApi
{
    public class ItemLookupResponse
    {
        public OperationRequest OperationRequest { get; set; }
        public Items[] Items { get; set; }
    }

    public class OperationRequest
    {
        public ErrorsError[] Errors { get; set; }
    }

    public class Items
    {
        public Request Request { get; set; }
        public Item[] Item { get; set; }
    }

    public class Request
    {
        public string IsValid { get; set; }
        public ErrorsError[] Errors { get; set; }
    }

    public class ErrorsError
    {
        public string Message { get; set; }
    }

    public class Item
    {
        public ErrorsError[] Errors { get; set; }
        public OfferSummary OfferSummary { get; set; }
        public Offers Offers { get; set; }
    }

    public class OfferSummary
    {
        public Price LowestNewPrice { get; set; }
        public Price LowestUsedPrice { get; set; }
        public string TotalNew { get; set; }
        public string TotalUsed { get; set; }
        public string TotalCollectible { get; set; }
    }

    public class Price
    {
        public string Amount { get; set; }
    }

    public class Offers
    {
        public Offer[] Offer { get; set; }
    }

    public class Offer
    {
        public OfferListing[] OfferListing { get; set; }
    }

    public class OfferListing
    {
        public Price Price { get; set; }
    }
}
