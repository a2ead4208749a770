/*
 * Calls the product service once and copies each result into a fixed 10-by-5 string table, one row
 * per result in response order: ASIN, used and new offer counts, and sales rank. Column 1 is never
 * filled, and unused rows and missing fields stay null.
 */
using MarketplaceWebServiceProducts.Model;

namespace MarketplaceWebServiceProducts.Samples
{
    public static class GetCompetitivePricingForASINSample
    {
        /// <summary>
        /// ASIN ごと (依頼の順) に [0] ASIN, [2] 中古の出品数, [3] 新品の出品数, [4] ランキング
        /// </summary>
        public static string[,] InvokeGetCompetitivePricingForASIN(MarketplaceWebServiceProductsClient service, GetCompetitivePricingForASINRequest request)
        {
            string[,] result = new string[10, 5];
            GetCompetitivePricingForASINResponse response = service.GetCompetitivePricingForASIN(request);
            int i = 0;
            foreach (GetCompetitivePricingForASINResult r in response.GetCompetitivePricingForASINResult)
            {
                // Results past the tenth are dropped, since the table has only 10 rows.
                if (i >= 10)
                {
                    break;
                }
                result[i, 0] = r.ASIN;
                if (r.Product != null)
                {
                    foreach (OfferListingCountType count in r.Product.NumberOfOfferListings)
                    {
                        // Conditions other than Used and New are ignored, and a repeated condition
                        // overwrites the earlier count.
                        if (count.condition == "Used")
                        {
                            result[i, 2] = count.Value.ToString();
                        }
                        else if (count.condition == "New")
                        {
                            result[i, 3] = count.Value.ToString();
                        }
                    }
                    result[i, 4] = r.Product.SalesRank;
                }
                i++;
            }
            return result;
        }
    }
}
