/*
 * Names three conversion result codes, numbered 0 to 2.
 */
using Android.Runtime;

namespace pdftron.PDF {
	public enum DocumentConversionResult
	{
		e_document_conversion_success = 0,
		e_document_conversion_incomplete = 1,
		e_document_conversion_failure = 2,
	}
}
