/*
 * Content formats: SCORM 0, ICF 1, EPUB 2 and PDF 3.
 */
namespace ZalnoFen.Enumerations
{
    public enum ProductFormat
    {
        SCORM = 0, ICF = 1, EPUB = 2, PDF = 3
    }
}
