/*
 * Calls the product service once and flattens each SKU's lowest offer listings into one row of a
 * 10-by-51 string table, in response order. Each row holds the SKU in column 0, then up to 10
 * offers of five columns each, and unfilled cells stay null.
 */
using System.Globalization;
using MarketplaceWebServiceProducts.Model;

namespace MarketplaceWebServiceProducts.Samples
{
    public static class GetLowestOfferListingsForSKUSample
    {
        /// <summary>
        /// SKU ごと (依頼の順) に [0] SKU、出品 j ごとに [1+5j] 価格, [2+5j] サブコンディション, [3+5j] 出品者名,
        /// [4+5j] 送料, [5+5j] FulfillmentChannel
        /// </summary>
        public static string[,] InvokeGetLowestOfferListingsForSKU(MarketplaceWebServiceProductsClient service, GetLowestOfferListingsForSKURequest request)
        {
            string[,] result = new string[10, 51];
            GetLowestOfferListingsForSKUResponse response = service.GetLowestOfferListingsForSKU(request);
            int i = 0;
            foreach (GetLowestOfferListingsForSKUResult r in response.GetLowestOfferListingsForSKUResult)
            {
                if (i >= 10)
                {
                    break;
                }
                result[i, 0] = r.SellerSKU;
                if (r.Product != null)
                {
                    int j = 0;
                    foreach (LowestOfferListingType offer in r.Product.LowestOfferListings)
                    {
                        // The SKU column plus ten offers of five columns fill all 51 columns, so
                        // any further offers are dropped.
                        if (j >= 10)
                        {
                            break;
                        }
                        // Offer j starts at column 1+5j, so the third offer (j = 2) fills columns
                        // 11 to 15. The invariant culture gives a period as the separator in any
                        // locale, so 1500 becomes "1500.00".
                        result[i, 1 + j * 5] = offer.ListingPrice.Amount.ToString("0.00", CultureInfo.InvariantCulture);
                        result[i, 2 + j * 5] = offer.ItemSubcondition;
                        result[i, 3 + j * 5] = offer.SellerName;
                        result[i, 4 + j * 5] = offer.Shipping.Amount.ToString("0.00", CultureInfo.InvariantCulture);
                        result[i, 5 + j * 5] = offer.FulfillmentChannel;
                        j++;
                    }
                }
                i++;
            }
            return result;
        }
    }
}
