using InventoryManagement.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace InventoryManagement
{
    public class HeldSaleHelper
    {
        private readonly HttpClient _httpClient = new HttpClient();

        /// <summary>
        /// Saves a held sale and its detail lines by posting them to the HeldSale/Save API endpoint.
        /// Sends a payload with properties { HeldSale, Details }.
        /// </summary>
        /// <param name="s">Held sale entity to save</param>
        /// <param name="hs">Held sale detail lines</param>
        /// <returns>Held sale id returned by the API</returns>
        public async Task<int> SaveHeldSale(HeldSale s, List<HeldSaleDetail> hs)
        {
            if (s == null) throw new ArgumentNullException(nameof(s));
            // A null detail list is sent as an empty array rather than null.
            if (hs == null) hs = new List<HeldSaleDetail>();

            var payload = new
            {
                HeldSale = s,
                Details = hs,
            };

            string json = JsonConvert.SerializeObject(payload);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            // The endpoint starts with a slash, so a base address ending in a slash yields a
            // double slash.
            string apiUrl = ApiHelper.GetUrl("/HeldSale/Save");

            var response = await _httpClient.PostAsync(apiUrl, content);
            // Any non-success status throws here, before the body is read.
            response.EnsureSuccessStatusCode();

            string responseString = await response.Content.ReadAsStringAsync();

            // The API may return a plain number or a JSON-encoded number/string.
            int result;
            // Plain-number bodies such as 123 return here without invoking the JSON parser.
            if (int.TryParse(responseString, out result))
            {
                return result;
            }

            // Try to deserialize to an int (handles '123' or 123 responses)
            try
            {
                // Handles a quoted body such as "123"; a non-numeric body throws and is wrapped
                // below with the raw text.
                result = JsonConvert.DeserializeObject<int>(responseString);
                return result;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Unable to parse API response to int. Response: " + responseString, ex);
            }
        }

        /// <summary>
        /// Deletes locally through the entity model, not the web service, recording the logged-in
        /// user's full name.
        /// </summary>
        public static void HeldSaleDelete(int heldsaleId)
        {
            var db = new InventoryManagementEntities();
            db.HeldSaleDelete(heldsaleId, LoginInfo.Fullname);
        }
    }
}
