/*
 * Reads the ConnectionString app setting into a static field once and exposes it read-only.
 */
using System.Configuration;

namespace SyveLia.Data.Layer
{
    static class ConnectionString
    {
        static string syveLiaCom = ConfigurationManager.AppSettings["ConnectionString"];
        public static string SyveLiaCom
        {
            get 
            {
                return syveLiaCom; 
            }
        }
    }
}
