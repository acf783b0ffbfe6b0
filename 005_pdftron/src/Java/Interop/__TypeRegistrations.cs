/*
 * Tells the Android TypeManager how to map Java class names from six packages to managed types.
 * RegisterPackages passes TypeManager the package paths together with a matching set of delegates,
 * each of which takes a Java class name and gives back a Type or null. On its first call, each
 * delegate builds its package's table of "javaName:managedName" strings and keeps it in a static
 * field. It then hands that table and the class name to the shared Lookup helper, which turns a
 * matched managed name into a Type.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	/// <summary>
	/// Keeps one lazily built mapping table per package; every member is static, and the class
	/// holds no other state.
	/// </summary>
	internal class __TypeRegistrations {
		/// <summary>
		/// Each of these fields stays null until its package's lookup function first runs, and from
		/// then on holds that package's table for the rest of the process.
		/// </summary>
		static string[] package_com_pdftron_filters_mappings;
		static string[] package_com_pdftron_helpers_mappings;
		static string[] package_com_pdftron_pdf_mappings;
		static string[] package_com_pdftron_pdf_annots_mappings;
		static string[] package_com_pdftron_pdfnet_mappings;
		static string[] package_com_pdftron_sdf_mappings;

		/// <summary>
		/// Until this runs, TypeManager has none of the lookup delegates below, so it cannot use
		/// these tables.
		/// </summary>
		public static void RegisterPackages ()
		{
			// The two arrays are parallel: the package at index i is served by the delegate at
			// index i. Adding, removing or reordering a package means changing both arrays at the
			// same position; for example, the fourth path, com/pdftron/pdf/annots, is paired with
			// the fourth delegate, lookup_com_pdftron_pdf_annots_package.
			TypeManager.RegisterPackages (
					new string[]{"com/pdftron/filters",
						"com/pdftron/helpers",
						"com/pdftron/pdf",
						"com/pdftron/pdf/annots",
						"com/pdftron/pdfnet",
						"com/pdftron/sdf",
					},
					new Converter<string,Type>[]{
						lookup_com_pdftron_filters_package,
						lookup_com_pdftron_helpers_package,
						lookup_com_pdftron_pdf_package,
						lookup_com_pdftron_pdf_annots_package,
						lookup_com_pdftron_pdfnet_package,
						lookup_com_pdftron_sdf_package,
					}
			);
		}

		/// <summary>
		/// Every package delegate calls this, passing its own table and the Java class name it was
		/// asked about.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			// A null result means the table has no entry for the class, which the check below
			// handles.
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			// An unknown class gives the caller null rather than an exception.
			if (t == null)
				return null;
			// Type.GetType returns null when the name cannot be resolved, so an entry naming a
			// managed type that cannot be found also yields null here.
			return Type.GetType (t);
		}

		/// <summary>
		/// Serves com/pdftron/filters with a table of seven entries.
		/// </summary>
		static Type lookup_com_pdftron_filters_package (string klass)
		{
			// The null test builds the table only once, and later calls reuse the stored array. No
			// lock is taken, so two threads making their first call at the same time may each
			// build an equal array, and the last store stays.
			if (package_com_pdftron_filters_mappings == null) {
				// Left of the colon is the full Java class path with slashes, and right of it is
				// the managed type name with dots; for example, com/pdftron/filters/Filter pairs
				// with pdftron.Filters.Filter.
				package_com_pdftron_filters_mappings = new string[]{
/* com/pdftron/filters */
"com/pdftron/filters/CustomFilter:pdftron.Filters.CustomFilter",
"com/pdftron/filters/FileDescriptorFilter:pdftron.Filters.FileDescriptorFilter",
"com/pdftron/filters/FileDescriptorFilterManager:pdftron.Filters.FileDescriptorFilterManager",
"com/pdftron/filters/FileDescriptorReadOnlyFilter:pdftron.Filters.FileDescriptorReadOnlyFilter",
"com/pdftron/filters/Filter:pdftron.Filters.Filter",
"com/pdftron/filters/SecondaryFileFilter:pdftron.Filters.SecondaryFileFilter",
"com/pdftron/filters/ZStandardCompressor:pdftron.Filters.ZStandardCompressor",
				};
			}
			// Returns whatever Lookup gives, so a class missing from this table yields null.
			return Lookup (package_com_pdftron_filters_mappings, klass);
		}

		/// <summary>
		/// Serves com/pdftron/helpers with four entries, one of which is a nested class.
		/// </summary>
		static Type lookup_com_pdftron_helpers_package (string klass)
		{
			if (package_com_pdftron_helpers_mappings == null) {
				// Nested Java classes use $ in the Java name and / in the managed name; for
				// example, com/pdftron/helpers/BitmapHelper$CustomBitmap pairs with
				// pdftron.Helpers.BitmapHelper/CustomBitmap.
				package_com_pdftron_helpers_mappings = new string[]{
/* com/pdftron/helpers */
"com/pdftron/helpers/BitmapHelper:pdftron.Helpers.BitmapHelper",
"com/pdftron/helpers/BitmapHelper$CustomBitmap:pdftron.Helpers.BitmapHelper/CustomBitmap",
"com/pdftron/helpers/DoubleRectangle2D:pdftron.Helpers.DoubleRectangle2D",
"com/pdftron/helpers/Graphics:pdftron.Helpers.Graphics",
				};
			}
			return Lookup (package_com_pdftron_helpers_mappings, klass);
		}

		/// <summary>
		/// Serves com/pdftron/pdf, which has the largest table here; it is built and cached the
		/// same way as the filters table.
		/// </summary>
		static Type lookup_com_pdftron_pdf_package (string klass)
		{
			if (package_com_pdftron_pdf_mappings == null) {
				// A managed name does not always repeat its Java name: PDFViewCtrl$OverPrintMode
				// pairs with PDFViewCtrl/OverprintPreviewModes, and PDFViewCtrl$TextSearchResult
				// pairs with PDFViewCtrl/TextSearchResults. The top-level
				// com/pdftron/pdf/TextSearchResult has its own entry mapping to a different
				// managed type, so lookups must follow the table rather than the spelling.
				package_com_pdftron_pdf_mappings = new string[]{
/* com/pdftron/pdf */
"com/pdftron/pdf/Action:pdftron.PDF.Action",
"com/pdftron/pdf/ActionParameter:pdftron.PDF.ActionParameter",
"com/pdftron/pdf/AdvancedImagingConvertOptions:pdftron.PDF.AdvancedImagingConvertOptions",
"com/pdftron/pdf/AdvancedImagingModule:pdftron.PDF.AdvancedImagingModule",
"com/pdftron/pdf/AnalyticsHandlerCallback:pdftron.PDF.AnalyticsHandlerCallback",
"com/pdftron/pdf/Annot:pdftron.PDF.Annot",
"com/pdftron/pdf/Annot$BorderStyle:pdftron.PDF.Annot/BorderStyle",
"com/pdftron/pdf/AssertHandlerCallback:pdftron.PDF.AssertHandlerCallback",
"com/pdftron/pdf/BlackBoxContext:pdftron.PDF.BlackBoxContext",
"com/pdftron/pdf/Bookmark:pdftron.PDF.Bookmark",
"com/pdftron/pdf/CADConvertOptions:pdftron.PDF.CADConvertOptions",
"com/pdftron/pdf/CADModule:pdftron.PDF.CADModule",
"com/pdftron/pdf/CancelFlag:pdftron.PDF.CancelFlag",
"com/pdftron/pdf/ColorPt:pdftron.PDF.ColorPt",
"com/pdftron/pdf/ConversionOptions:pdftron.PDF.ConversionOptions",
"com/pdftron/pdf/CubicCurveBuilder:pdftron.PDF.CubicCurveBuilder",
"com/pdftron/pdf/CurvePainter:pdftron.PDF.CurvePainter",
"com/pdftron/pdf/DiffOptions:pdftron.PDF.DiffOptions",
"com/pdftron/pdf/DisallowedChange:pdftron.PDF.DisallowedChange",
"com/pdftron/pdf/DisallowedChange$Type:pdftron.PDF.DisallowedChange/Type",
"com/pdftron/pdf/DocumentConversion:pdftron.PDF.DocumentConversion",
"com/pdftron/pdf/DocumentPreviewCache:pdftron.PDF.DocumentPreviewCache",
"com/pdftron/pdf/EmbeddedTimestampVerificationResult:pdftron.PDF.EmbeddedTimestampVerificationResult",
"com/pdftron/pdf/ExternalAnnotManager:pdftron.PDF.ExternalAnnotManager",
"com/pdftron/pdf/GeometryCollection:pdftron.PDF.GeometryCollection",
"com/pdftron/pdf/GeometryCollection$SnappingMode:pdftron.PDF.GeometryCollection/SnappingMode",
"com/pdftron/pdf/Highlights:pdftron.PDF.Highlights",
"com/pdftron/pdf/KeyStrokeActionResult:pdftron.PDF.KeyStrokeActionResult",
"com/pdftron/pdf/KeyStrokeEventData:pdftron.PDF.KeyStrokeEventData",
"com/pdftron/pdf/LogMessageHandlerCallback:pdftron.PDF.LogMessageHandlerCallback",
"com/pdftron/pdf/OCRModule:pdftron.PDF.OCRModule",
"com/pdftron/pdf/OCROptions:pdftron.PDF.OCROptions",
"com/pdftron/pdf/OfficeLocaleOverrides:pdftron.PDF.OfficeLocaleOverrides",
"com/pdftron/pdf/OfficeToPDFOptions:pdftron.PDF.OfficeToPDFOptions",
"com/pdftron/pdf/OptionsBase:pdftron.PDF.OptionsBase",
"com/pdftron/pdf/Page:pdftron.PDF.Page",
"com/pdftron/pdf/PDF2HtmlReflowParagraphsModule:pdftron.PDF.PDF2HtmlReflowParagraphsModule",
"com/pdftron/pdf/PDF2WordModule:pdftron.PDF.PDF2WordModule",
"com/pdftron/pdf/PDFDoc:pdftron.PDF.PDFDoc",
"com/pdftron/pdf/PDFDoc$ActionTriggerMode:pdftron.PDF.PDFDoc/ActionTriggerMode",
"com/pdftron/pdf/PDFDoc$FlattenMode:pdftron.PDF.PDFDoc/FlattenMode",
"com/pdftron/pdf/PDFDoc$InsertBookmarkMode:pdftron.PDF.PDFDoc/InsertBookmarkMode",
"com/pdftron/pdf/PDFDoc$SignaturesVerificationStatus:pdftron.PDF.PDFDoc/SignaturesVerificationStatus",
"com/pdftron/pdf/PDFDocGenerator:pdftron.PDF.PDFDocGenerator",
"com/pdftron/pdf/PDFDocWithoutOwnership:pdftron.PDF.PDFDocWithoutOwnership",
"com/pdftron/pdf/PDFNet:pdftron.PDF.PDFNet",
"com/pdftron/pdf/PDFNetInternalTools:pdftron.PDF.PDFNetInternalTools",
"com/pdftron/pdf/PDFViewCtrl:pdftron.PDF.PDFViewCtrl",
"com/pdftron/pdf/PDFViewCtrl$AnnotationManagerMode:pdftron.PDF.PDFViewCtrl/AnnotationManagerMode",
"com/pdftron/pdf/PDFViewCtrl$ConversionState:pdftron.PDF.PDFViewCtrl/ConversionState",
"com/pdftron/pdf/PDFViewCtrl$DownloadState:pdftron.PDF.PDFViewCtrl/DownloadState",
"com/pdftron/pdf/PDFViewCtrl$HTTPRequestOptions:pdftron.PDF.PDFViewCtrl/HTTPRequestOptions",
"com/pdftron/pdf/PDFViewCtrl$LinkInfo:pdftron.PDF.PDFViewCtrl/LinkInfo",
"com/pdftron/pdf/PDFViewCtrl$OverPrintMode:pdftron.PDF.PDFViewCtrl/OverprintPreviewModes",
"com/pdftron/pdf/PDFViewCtrl$PageChangeState:pdftron.PDF.PDFViewCtrl/PageChangeState",
"com/pdftron/pdf/PDFViewCtrl$PagePresentationMode:pdftron.PDF.PDFViewCtrl/PagePresentationModes",
"com/pdftron/pdf/PDFViewCtrl$PageViewMode:pdftron.PDF.PDFViewCtrl/PageViewModes",
"com/pdftron/pdf/PDFViewCtrl$PriorEventMode:pdftron.PDF.PDFViewCtrl/PriorEventType",
"com/pdftron/pdf/PDFViewCtrl$PrivateDownloader:pdftron.PDF.PDFViewCtrl/PrivateDownloader",
"com/pdftron/pdf/PDFViewCtrl$Selection:pdftron.PDF.PDFViewCtrl/Selection",
"com/pdftron/pdf/PDFViewCtrl$TextSearchResult:pdftron.PDF.PDFViewCtrl/TextSearchResults",
"com/pdftron/pdf/PDFViewCtrl$TextSelectionMode:pdftron.PDF.PDFViewCtrl/TextSelectionModes",
"com/pdftron/pdf/PDFViewCtrl$ZoomLimitMode:pdftron.PDF.PDFViewCtrl/ZoomLimitModes",
"com/pdftron/pdf/Point:pdftron.PDF.Point",
"com/pdftron/pdf/PreviewHandler:pdftron.PDF.PreviewHandler",
"com/pdftron/pdf/Print:pdftron.PDF.Print",
"com/pdftron/pdf/Print$Compat:pdftron.PDF.Print/Compat",
"com/pdftron/pdf/Rect:pdftron.PDF.Rect",
"com/pdftron/pdf/RectCollection:pdftron.PDF.RectCollection",
"com/pdftron/pdf/Reflow:pdftron.PDF.Reflow",
"com/pdftron/pdf/ReflowProcessor:pdftron.PDF.ReflowProcessor",
"com/pdftron/pdf/RefreshOptions:pdftron.PDF.RefreshOptions",
"com/pdftron/pdf/RequestHandler:pdftron.PDF.RequestHandler",
"com/pdftron/pdf/RequestHandler$JobRequestResult:pdftron.PDF.RequestHandler/JobRequestResult",
"com/pdftron/pdf/Separation:pdftron.PDF.Separation",
"com/pdftron/pdf/ShapedText:pdftron.PDF.ShapedText",
"com/pdftron/pdf/ShapedText$FailureReason:pdftron.PDF.ShapedText/FailureReason",
"com/pdftron/pdf/ShapedText$ShapingStatus:pdftron.PDF.ShapedText/ShapingStatus",
"com/pdftron/pdf/StrokeOutlineBuilder:pdftron.PDF.StrokeOutlineBuilder",
"com/pdftron/pdf/StrokeOutlineBuilder$TipOptions:pdftron.PDF.StrokeOutlineBuilder/TipOptions",
"com/pdftron/pdf/TempDoc:pdftron.PDF.TempDoc",
"com/pdftron/pdf/Text2PDFOptions:pdftron.PDF.Text2PDFOptions",
"com/pdftron/pdf/TextSearch:pdftron.PDF.TextSearch",
"com/pdftron/pdf/TextSearchResult:pdftron.PDF.TextSearchResult",
"com/pdftron/pdf/TimestampingConfiguration:pdftron.PDF.TimestampingConfiguration",
"com/pdftron/pdf/TimestampingTestResult:pdftron.PDF.TimestampingTestResult",
"com/pdftron/pdf/TrustVerificationResult:pdftron.PDF.TrustVerificationResult",
"com/pdftron/pdf/VerificationOptions:pdftron.PDF.VerificationOptions",
"com/pdftron/pdf/VerificationOptions$CertificateTrustFlag:pdftron.PDF.VerificationOptions/CertificateTrustFlag",
"com/pdftron/pdf/VerificationOptions$SecurityLevel:pdftron.PDF.VerificationOptions/SecurityLevel",
"com/pdftron/pdf/VerificationOptions$TimeMode:pdftron.PDF.VerificationOptions/TimeMode",
"com/pdftron/pdf/VerificationResult:pdftron.PDF.VerificationResult",
"com/pdftron/pdf/VerificationResult$DigestStatus:pdftron.PDF.VerificationResult/DigestStatus",
"com/pdftron/pdf/VerificationResult$DocumentStatus:pdftron.PDF.VerificationResult/DocumentStatus",
"com/pdftron/pdf/VerificationResult$ModificationPermissionsStatus:pdftron.PDF.VerificationResult/ModificationPermissionsStatus",
"com/pdftron/pdf/VerificationResult$TrustStatus:pdftron.PDF.VerificationResult/TrustStatus",
"com/pdftron/pdf/ViewChangeCollection:pdftron.PDF.ViewChangeCollection",
"com/pdftron/pdf/ViewerOptimizedOptions:pdftron.PDF.ViewerOptimizedOptions",
"com/pdftron/pdf/WebFontDownloader:pdftron.PDF.WebFontDownloader",
"com/pdftron/pdf/WordToPDFOptions:pdftron.PDF.WordToPDFOptions",
				};
			}
			// After the first call, only the table search remains on each lookup for this package.
			return Lookup (package_com_pdftron_pdf_mappings, klass);
		}

		/// <summary>
		/// Serves com/pdftron/pdf/annots, which is a separate package path from com/pdftron/pdf,
		/// with its own table and its own slot in RegisterPackages.
		/// </summary>
		static Type lookup_com_pdftron_pdf_annots_package (string klass)
		{
			if (package_com_pdftron_pdf_annots_mappings == null) {
				// Managed names here sit under pdftron.PDF.Annots, and Ink$BlendMode is the only
				// nested class in this table.
				package_com_pdftron_pdf_annots_mappings = new string[]{
/* com/pdftron/pdf/annots */
"com/pdftron/pdf/annots/Caret:pdftron.PDF.Annots.Caret",
"com/pdftron/pdf/annots/CheckBoxWidget:pdftron.PDF.Annots.CheckBoxWidget",
"com/pdftron/pdf/annots/Circle:pdftron.PDF.Annots.Circle",
"com/pdftron/pdf/annots/ComboBoxWidget:pdftron.PDF.Annots.ComboBoxWidget",
"com/pdftron/pdf/annots/FileAttachment:pdftron.PDF.Annots.FileAttachment",
"com/pdftron/pdf/annots/FreeText:pdftron.PDF.Annots.FreeText",
"com/pdftron/pdf/annots/Highlight:pdftron.PDF.Annots.Highlight",
"com/pdftron/pdf/annots/Ink:pdftron.PDF.Annots.Ink",
"com/pdftron/pdf/annots/Ink$BlendMode:pdftron.PDF.Annots.Ink/BlendMode",
"com/pdftron/pdf/annots/Line:pdftron.PDF.Annots.Line",
"com/pdftron/pdf/annots/Link:pdftron.PDF.Annots.Link",
"com/pdftron/pdf/annots/ListBoxWidget:pdftron.PDF.Annots.ListBoxWidget",
"com/pdftron/pdf/annots/Markup:pdftron.PDF.Annots.Markup",
"com/pdftron/pdf/annots/Movie:pdftron.PDF.Annots.Movie",
"com/pdftron/pdf/annots/Polygon:pdftron.PDF.Annots.Polygon",
"com/pdftron/pdf/annots/PolyLine:pdftron.PDF.Annots.PolyLine",
"com/pdftron/pdf/annots/Popup:pdftron.PDF.Annots.Popup",
"com/pdftron/pdf/annots/PushButtonWidget:pdftron.PDF.Annots.PushButtonWidget",
"com/pdftron/pdf/annots/RadioButtonGroup:pdftron.PDF.Annots.RadioButtonGroup",
"com/pdftron/pdf/annots/RadioButtonWidget:pdftron.PDF.Annots.RadioButtonWidget",
"com/pdftron/pdf/annots/Redaction:pdftron.PDF.Annots.Redaction",
"com/pdftron/pdf/annots/RubberStamp:pdftron.PDF.Annots.RubberStamp",
"com/pdftron/pdf/annots/Screen:pdftron.PDF.Annots.Screen",
"com/pdftron/pdf/annots/SignatureWidget:pdftron.PDF.Annots.SignatureWidget",
"com/pdftron/pdf/annots/Sound:pdftron.PDF.Annots.Sound",
"com/pdftron/pdf/annots/Square:pdftron.PDF.Annots.Square",
"com/pdftron/pdf/annots/Squiggly:pdftron.PDF.Annots.Squiggly",
"com/pdftron/pdf/annots/StrikeOut:pdftron.PDF.Annots.StrikeOut",
"com/pdftron/pdf/annots/Text:pdftron.PDF.Annots.Text",
"com/pdftron/pdf/annots/TextMarkup:pdftron.PDF.Annots.TextMarkup",
"com/pdftron/pdf/annots/TextWidget:pdftron.PDF.Annots.TextWidget",
"com/pdftron/pdf/annots/Underline:pdftron.PDF.Annots.Underline",
"com/pdftron/pdf/annots/Watermark:pdftron.PDF.Annots.Watermark",
"com/pdftron/pdf/annots/Widget:pdftron.PDF.Annots.Widget",
				};
			}
			// A class from com/pdftron/pdf that is not in the pdf table is not found here, because
			// each delegate searches only its own table.
			return Lookup (package_com_pdftron_pdf_annots_mappings, klass);
		}

		/// <summary>
		/// Serves com/pdftron/pdfnet, whose table has just two entries.
		/// </summary>
		static Type lookup_com_pdftron_pdfnet_package (string klass)
		{
			if (package_com_pdftron_pdfnet_mappings == null) {
				// Both entries map into the managed pdftron.PDFNet namespace.
				package_com_pdftron_pdfnet_mappings = new string[]{
/* com/pdftron/pdfnet */
"com/pdftron/pdfnet/BuildConfig:pdftron.PDFNet.BuildConfig",
"com/pdftron/pdfnet/PDFNetInitializer:pdftron.PDFNet.PDFNetInitializer",
				};
			}
			return Lookup (package_com_pdftron_pdfnet_mappings, klass);
		}

		/// <summary>
		/// Serves com/pdftron/sdf with six entries.
		/// </summary>
		static Type lookup_com_pdftron_sdf_package (string klass)
		{
			if (package_com_pdftron_sdf_mappings == null) {
				// SDFDoc$SaveMode is the only nested class in this table, and it maps to
				// pdftron.SDF.SDFDoc/SaveMode.
				package_com_pdftron_sdf_mappings = new string[]{
/* com/pdftron/sdf */
"com/pdftron/sdf/Doc:pdftron.SDF.Doc",
"com/pdftron/sdf/DocSnapshot:pdftron.SDF.DocSnapshot",
"com/pdftron/sdf/ResultSnapshot:pdftron.SDF.ResultSnapshot",
"com/pdftron/sdf/SDFDoc:pdftron.SDF.SDFDoc",
"com/pdftron/sdf/SDFDoc$SaveMode:pdftron.SDF.SDFDoc/SaveMode",
"com/pdftron/sdf/UndoManager:pdftron.SDF.UndoManager",
				};
			}
			// Any class from this package that is not listed in the table comes back as null.
			return Lookup (package_com_pdftron_sdf_mappings, klass);
		}
	}
}
