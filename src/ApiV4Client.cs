/*
 * Fetches an order's products from the store API through the shared BaseClient and turns each
 * ProductDto reply into a Product. The list method walks numbered pages until the page counter
 * passes the reply's TotalCount.
 */
using SoldeRo.Dto;
using SoldeRo.Http;
using System;
using System.Collections.Generic;

namespace SoldeRo
{
    internal partial class ApiV4Client
    {
        private readonly BaseClient _client;

        internal ApiV4Client(BaseClient client)
        {
            _client = client;
        }

        /// <summary>
        /// Reads one page through the HTTP client; the reply keeps the server's total count.
        /// </summary>
        private PagedResponse Get(string url)
        {
            return _client.GetPaged(url);
        }

        public Product FetchProductForOrder(string orderUid, uint productId)
        {
            var response = Get($"store/orders/{ Uri.EscapeUriString(orderUid)}/products/{ Uri.EscapeUriString(productId.ToString()) }");
            return new Product(response.GetContent<ProductDto>());
        }

        public List<Product> FetchProductsForOrder(string orderUid)
        {
            var ret = new List<Product>();

            int totalPages;
            int currentPage = 1;

            // The do-while always requests page 1, even when TotalCount comes back as 0. With a
            // TotalCount of 3 it asks for pages 1, 2 and 3.
            do
            {
                var response = Get($"store/orders/{ Uri.EscapeUriString(orderUid)}/products?page={currentPage}");
                var productList = response.GetContent<List<ProductDto>>();
                // This is reread from every reply, so the latest reply decides when the loop
                // stops.
                totalPages = response.TotalCount;

                ret.AddRange(productList.ConvertAll(r => { return new Product(r); }));

                currentPage += 1;
            } while (currentPage <= totalPages);

            return ret;
        }
    }
}
