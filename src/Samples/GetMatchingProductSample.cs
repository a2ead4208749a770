/*
 * Calls the product service once and copies each matched product's ASIN, list price, group, title,
 * small image URL and sales rank into a 10-by-6 string table, one row per result in response
 * order, keeping at most 10.
 */
using System.Globalization;
using MarketplaceWebServiceProducts.Model;

namespace MarketplaceWebServiceProducts.Samples
{
    public static class GetMatchingProductSample
    {
        /// <summary>
        /// 商品ごとに [0] ASIN, [1] 定価 ("1500.00"、無ければ null), [2] 商品グループ, [3] 商品名, [4] 小画像 URL, [5] ランキング
        /// </summary>
        public static string[,] InvokeGetMatchingProduct(MarketplaceWebServiceProductsClient service, GetMatchingProductRequest request)
        {
            string[,] result = new string[10, 6];
            GetMatchingProductResponse response = service.GetMatchingProduct(request);
            int i = 0;
            foreach (GetMatchingProductResult r in response.GetMatchingProductResult)
            {
                if (i >= 10)
                {
                    break;
                }
                Product product = r.Product;
                // Without a Product the whole row stays null, ASIN included, but i still advances,
                // so row positions follow result positions.
                if (product != null)
                {
                    result[i, 0] = product.ASIN;
                    if (product.ListPrice != null)
                    {
                        // The invariant culture gives two decimals with a period, so 1500 becomes
                        // "1500.00".
                        result[i, 1] = product.ListPrice.Amount.ToString("0.00", CultureInfo.InvariantCulture);
                    }
                    result[i, 2] = product.ProductGroup;
                    result[i, 3] = product.Title;
                    result[i, 4] = product.SmallImageURL;
                    result[i, 5] = product.SalesRank;
                }
                i++;
            }
            return result;
        }
    }
}
