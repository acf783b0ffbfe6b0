/*
 * Holds one internal constant, dllName, shared by code in this assembly.
 */
namespace pdftron {

	internal static class PlatformInfo {
		internal const string dllName = "PDFNetC";
	}
}
