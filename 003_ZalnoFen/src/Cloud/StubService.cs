/*
 * Declares a service class whose only member is an empty parameterless constructor, so creating
 * one sets no state.
 */
using System.Runtime.CompilerServices;
using System.IO.Compression;
using System.Net.NetworkInformation;
using System.Web;

using Newtonsoft.Json;

using Realms;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;

namespace ZalnoFen.Cloud
{
    public class StubService
    {

        public StubService()
        {
        }
    }
}
