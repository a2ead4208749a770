// マーケットプレイス Web サービスのクライアントライブラリの代わり (stand-in)。環境変数 MWS_STANDIN_DATA のフォルダから答える。
using System.Collections.Generic;

namespace MarketplaceWebServiceProducts.Model
{
    public class ASINListType
    {
        public List<string> ASIN { get; set; } = new List<string>();
    }

    public class SellerSKUListType
    {
        public List<string> SellerSKU { get; set; } = new List<string>();
    }

    public class GetMatchingProductRequest
    {
        public string SellerId { get; set; }
        public string MarketplaceId { get; set; }
        public ASINListType ASINList { get; set; }
    }

    public class GetLowestOfferListingsForSKURequest
    {
        public string SellerId { get; set; }
        public string MarketplaceId { get; set; }
        /// <summary>New, Used, Collectible</summary>
        public string ItemCondition { get; set; }
        public SellerSKUListType SellerSKUList { get; set; }
    }

    public class GetCompetitivePricingForASINRequest
    {
        public string SellerId { get; set; }
        public string MarketplaceId { get; set; }
        public ASINListType ASINList { get; set; }
    }

    public class ListMatchingProductsRequest
    {
        public string SellerId { get; set; }
        public string MarketplaceId { get; set; }
        public string Query { get; set; }
        public string QueryContextId { get; set; }
    }

    public class GetMatchingProductResponse
    {
        public List<GetMatchingProductResult> GetMatchingProductResult { get; set; } = new List<GetMatchingProductResult>();
    }

    public class GetMatchingProductResult
    {
        /// <summary>見つからない ASIN では null</summary>
        public Product Product { get; set; }
    }

    public class GetLowestOfferListingsForSKUResponse
    {
        public List<GetLowestOfferListingsForSKUResult> GetLowestOfferListingsForSKUResult { get; set; } = new List<GetLowestOfferListingsForSKUResult>();
    }

    public class GetLowestOfferListingsForSKUResult
    {
        public string SellerSKU { get; set; }
        /// <summary>見つからない SKU では null</summary>
        public Product Product { get; set; }
    }

    public class GetCompetitivePricingForASINResponse
    {
        public List<GetCompetitivePricingForASINResult> GetCompetitivePricingForASINResult { get; set; } = new List<GetCompetitivePricingForASINResult>();
    }

    public class GetCompetitivePricingForASINResult
    {
        public string ASIN { get; set; }
        /// <summary>見つからない ASIN では null</summary>
        public Product Product { get; set; }
    }

    public class ListMatchingProductsResponse
    {
        public ListMatchingProductsResult ListMatchingProductsResult { get; set; } = new ListMatchingProductsResult();
    }

    public class ListMatchingProductsResult
    {
        public List<Product> Products { get; set; } = new List<Product>();
    }

    public class Product
    {
        public string ASIN { get; set; }
        public string Title { get; set; }
        public MoneyType ListPrice { get; set; }
        public string ProductGroup { get; set; }
        public string SmallImageURL { get; set; }
        public string SalesRank { get; set; }
        public List<OfferListingCountType> NumberOfOfferListings { get; set; } = new List<OfferListingCountType>();
        public List<LowestOfferListingType> LowestOfferListings { get; set; } = new List<LowestOfferListingType>();
    }

    /// <summary>
    /// This stub holds only an amount; the library's MoneyType also carries a currency code.
    /// </summary>
    public class MoneyType
    {
        public decimal Amount { get; set; }
    }

    public class OfferListingCountType
    {
        public string condition { get; set; }
        public int Value { get; set; }
    }

    public class LowestOfferListingType
    {
        public string ItemSubcondition { get; set; }
        public string FulfillmentChannel { get; set; }
        public string SellerName { get; set; }
        public MoneyType ListingPrice { get; set; }
        public MoneyType Shipping { get; set; }
    }
}
