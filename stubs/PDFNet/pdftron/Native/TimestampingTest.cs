// Stand-in for the PDFTron SDK's native timestamping test result: what a test request to the TSA gave.
namespace pdftron.Native
{
    public class TimestampingTest
    {
        public TimestampingTest(bool status, string text, object response)
        {
            Status = status;
            Text = text;
            Response = response;
        }

        public bool Status { get; }

        public string Text { get; }

        /// <summary>
        /// The verified timestamp token, or null when the TSA gave none.
        /// </summary>
        public object Response { get; }
    }
}
