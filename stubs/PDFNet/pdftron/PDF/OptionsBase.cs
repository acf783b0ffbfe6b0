// Stand-in for the PDFTron SDK's pdftron.PDF.OptionsBase: option sets kept as a dictionary of named values.
namespace pdftron.PDF
{
    /// <summary>
    /// The base of PDFNet's option classes: each option is a named entry in mDict.
    /// </summary>
    public class OptionsBase
    {
        protected pdftron.SDF.Obj mDict = new pdftron.SDF.Obj();

        public OptionsBase()
        {
        }
    }
}
