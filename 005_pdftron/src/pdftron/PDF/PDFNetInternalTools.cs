/*
 * Declares two enums: log backends numbered 0 to 3, and log levels numbered 0 (trace) through 5
 * (fatal), plus 6 (disabled).
 */
namespace pdftron.PDF {
	public enum PDFNetInternalToolsLogBackend
	{
		e_pdf_net_internal_tools_debugger = 0,
		e_pdf_net_internal_tools_disk = 1,
		e_pdf_net_internal_tools_callback = 2,
		e_pdf_net_internal_tools_console = 3,
	}

	public enum PDFNetInternalToolsLogLevel
	{
		e_pdf_net_internal_tools_trace = 0,
		e_pdf_net_internal_tools_debug = 1,
		e_pdf_net_internal_tools_info = 2,
		e_pdf_net_internal_tools_warning = 3,
		e_pdf_net_internal_tools_error = 4,
		e_pdf_net_internal_tools_fatal = 5,
		e_pdf_net_internal_tools_disabled = 6,
	}
}
