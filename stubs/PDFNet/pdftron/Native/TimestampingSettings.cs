// Stand-in for the PDFTron SDK's native timestamping configuration: how to reach a timestamp authority (TSA).
namespace pdftron.Native
{
    public class TimestampingSettings
    {
        public string Url { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public bool UseNonce { get; set; } = true;
    }
}
