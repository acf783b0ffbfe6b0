// Stand-in for the PDFTron SDK's native shaped text: glyphs and their positions for a text.
namespace pdftron.Native
{
    public class GlyphRun
    {
        public string Text { get; set; }

        public double Scale { get; set; } = 1;

        public uint[] Glyphs { get; set; } = new uint[0];

        public double[] XPositions { get; set; } = new double[0];

        public double[] YPositions { get; set; } = new double[0];

        /// <summary>
        /// ShapedText.ShapingStatus value.
        /// </summary>
        public int ShapingStatus { get; set; }

        /// <summary>
        /// ShapedText.FailureReason value.
        /// </summary>
        public int FailureReason { get; set; }
    }
}
