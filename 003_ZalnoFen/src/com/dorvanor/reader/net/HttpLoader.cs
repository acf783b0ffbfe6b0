/*
 * Returns text from a local file or a web address. On any exception it prints the exception's
 * message and returns null.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZalnoFen.com.dorvanor.reader.net
{
    public class HttpLoader
    {
        public HttpLoader()
        {
        }
        public static async Task<string> GetResult(string url)
        {
            string result = "";
            try
            {
                if (!url.Contains("http"))
                {
                    result = new System.IO.StreamReader(url).ReadToEnd();
                }
                else
                {
                    HttpClient httpClient = new HttpClient();
                    result = await httpClient.GetStringAsync(url);
                }
                return result;
            }catch(Exception e)
            {
                System.Console.WriteLine(e.Message);
                return null;
            }
        }
    }
}
