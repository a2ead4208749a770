// マーケットプレイス Web サービスのクライアントライブラリの代わり (stand-in)。環境変数 MWS_STANDIN_DATA のフォルダから答える。
using System.Collections.Generic;
using MarketplaceWebService;
using MarketplaceWebServiceProducts.Model;

namespace MarketplaceWebServiceProducts
{
    public class MarketplaceWebServiceProductsConfig
    {
        public string ServiceURL { get; set; }
    }

    /// <summary>
    /// 商品 API。catalog.txt (ASIN, JAN, 商品名, 定価, 商品グループ, 小画像 URL, ランキング)、
    /// offers.txt (ASIN, ItemCondition, ItemSubcondition, 価格, 送料, FulfillmentChannel, 出品者 ID, 出品者名)、
    /// listings.txt (SKU, ASIN) から答える。
    /// </summary>
    public class MarketplaceWebServiceProductsClient
    {
        /// <summary>
        /// This stub ignores every argument and opens no connection; the library's client uses the
        /// keys and the URL to sign and send requests.
        /// </summary>
        public MarketplaceWebServiceProductsClient(string applicationName, string applicationVersion, string awsAccessKeyId, string awsSecretAccessKey, MarketplaceWebServiceProductsConfig config)
        {
        }

        /// <summary>catalog.txt の行から商品を作る</summary>
        private static Product ToProduct(string[] c)
        {
            Product product = new Product();
            product.ASIN = c[0];
            product.Title = c[2];
            if (c[3] != "")
            {
                product.ListPrice = new MoneyType { Amount = StandInData.Yen(c[3]) };
            }
            product.ProductGroup = c[4];
            product.SmallImageURL = c[5];
            if (c[6] != "")
            {
                product.SalesRank = c[6];
            }
            return product;
        }

        private static string[] FindCatalog(string asin)
        {
            foreach (string[] c in StandInData.Rows("catalog.txt"))
            {
                if (c[0] == asin)
                {
                    return c;
                }
            }
            return null;
        }

        public GetMatchingProductResponse GetMatchingProduct(GetMatchingProductRequest request)
        {
            GetMatchingProductResponse response = new GetMatchingProductResponse();
            foreach (string asin in request.ASINList.ASIN)
            {
                string[] c = FindCatalog(asin);
                // An unknown ASIN gives a result with a null Product and no error here, while the
                // service returns an error for it.
                response.GetMatchingProductResult.Add(new GetMatchingProductResult { Product = c == null ? null : ToProduct(c) });
            }
            return response;
        }

        public ListMatchingProductsResponse ListMatchingProducts(ListMatchingProductsRequest request)
        {
            ListMatchingProductsResponse response = new ListMatchingProductsResponse();
            // ASIN か JAN が一致する商品
            foreach (string[] c in StandInData.Rows("catalog.txt"))
            {
                // This stub matches only a query exactly equal to an ASIN or a JAN and ignores
                // QueryContextId; the service runs a free-text search.
                if (c[0] == request.Query || c[1] == request.Query)
                {
                    response.ListMatchingProductsResult.Products.Add(ToProduct(c));
                }
            }
            return response;
        }

        public GetLowestOfferListingsForSKUResponse GetLowestOfferListingsForSKU(GetLowestOfferListingsForSKURequest request)
        {
            GetLowestOfferListingsForSKUResponse response = new GetLowestOfferListingsForSKUResponse();
            List<string[]> listings = StandInData.Rows("listings.txt");
            List<string[]> offers = StandInData.Rows("offers.txt");
            foreach (string sku in request.SellerSKUList.SellerSKU)
            {
                GetLowestOfferListingsForSKUResult result = new GetLowestOfferListingsForSKUResult();
                result.SellerSKU = sku;
                string asin = null;
                foreach (string[] l in listings)
                {
                    if (l[0] == sku)
                    {
                        asin = l[1];
                        break;
                    }
                }
                if (asin != null)
                {
                    result.Product = new Product();
                    result.Product.ASIN = asin;
                    // 依頼のコンディションの出品だけ、送料込みの安い順に十件まで
                    List<LowestOfferListingType> found = new List<LowestOfferListingType>();
                    foreach (string[] o in offers)
                    {
                        if (o[0] == asin && o[1] == request.ItemCondition)
                        {
                            LowestOfferListingType offer = new LowestOfferListingType();
                            offer.ItemSubcondition = o[2];
                            offer.ListingPrice = new MoneyType { Amount = StandInData.Yen(o[3]) };
                            offer.Shipping = new MoneyType { Amount = StandInData.Yen(o[4]) };
                            offer.FulfillmentChannel = o[5];
                            offer.SellerName = o[7];
                            found.Add(offer);
                        }
                    }
                    found.Sort((a, b) => (a.ListingPrice.Amount + a.Shipping.Amount).CompareTo(b.ListingPrice.Amount + b.Shipping.Amount));
                    if (found.Count > 10)
                    {
                        found.RemoveRange(10, found.Count - 10);
                    }
                    result.Product.LowestOfferListings = found;
                }
                response.GetLowestOfferListingsForSKUResult.Add(result);
            }
            return response;
        }

        public GetCompetitivePricingForASINResponse GetCompetitivePricingForASIN(GetCompetitivePricingForASINRequest request)
        {
            GetCompetitivePricingForASINResponse response = new GetCompetitivePricingForASINResponse();
            List<string[]> offers = StandInData.Rows("offers.txt");
            foreach (string asin in request.ASINList.ASIN)
            {
                GetCompetitivePricingForASINResult result = new GetCompetitivePricingForASINResult();
                result.ASIN = asin;
                string[] c = FindCatalog(asin);
                if (c != null)
                {
                    result.Product = ToProduct(c);
                    // コンディションごとの出品数
                    foreach (string condition in new string[] { "New", "Used", "Collectible" })
                    {
                        int count = 0;
                        foreach (string[] o in offers)
                        {
                            if (o[0] == asin && o[1] == condition)
                            {
                                count++;
                            }
                        }
                        result.Product.NumberOfOfferListings.Add(new OfferListingCountType { condition = condition, Value = count });
                    }
                }
                response.GetCompetitivePricingForASINResult.Add(result);
            }
            return response;
        }
    }
}
