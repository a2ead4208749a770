/*
 * Runs one product search and returns a one-element array holding the ASIN of the first match.
 */
using MarketplaceWebServiceProducts.Model;

namespace MarketplaceWebServiceProducts.Samples
{
    public static class ListMatchingProductsSample
    {
        /// <summary>
        /// [0] 最初に一致した商品の ASIN (無ければ null)
        /// </summary>
        public static string[] InvokeListMatchingProducts(MarketplaceWebServiceProductsClient service, ListMatchingProductsRequest request)
        {
            string[] result = new string[1];
            ListMatchingProductsResponse response = service.ListMatchingProducts(request);
            // An empty product list leaves element 0 null.
            if (response.ListMatchingProductsResult.Products.Count > 0)
            {
                result[0] = response.ListMatchingProductsResult.Products[0].ASIN;
            }
            return result;
        }
    }
}
