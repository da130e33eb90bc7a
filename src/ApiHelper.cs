/*
 * Builds API request URLs by appending an endpoint path to the UrlApi app setting.
 */
using System;
using System.Configuration;

namespace InventoryManagement
{
    public class ApiHelper
    {
        public static string GetUrl(string endpoint)
        {
            // A missing UrlApi key throws here, and a value that is not an absolute URI is
            // rejected by the Uri constructor.
            var uri = new Uri(ConfigurationManager.AppSettings["UrlApi"].ToString());
            return $"{uri}{endpoint}";
        }
    }
}
