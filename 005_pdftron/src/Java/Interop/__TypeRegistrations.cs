using System;
using Android.Runtime;

namespace Java.Interop {
	/// <summary>
	/// Tells the runtime, package by package, which managed wrapper type stands for each Java class
	/// of the toolkit. Each package's table is built only when its converter is first called.
	/// </summary>
	internal class __TypeRegistrations {
		static string[] package_com_pdftron_filters_mappings;
		static string[] package_com_pdftron_helpers_mappings;
		static string[] package_com_pdftron_pdf_mappings;
		static string[] package_com_pdftron_pdf_annots_mappings;
		static string[] package_com_pdftron_pdfnet_mappings;
		static string[] package_com_pdftron_sdf_mappings;

		public static void RegisterPackages ()
		{
			// The two arrays are paired by index: the package name at position i is served by the
			// converter at position i. Adding, removing or reordering a package means changing
			// both arrays in step. Otherwise a package's classes would be looked up in another
			// package's table.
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
		/// Returns null when the Java name has no entry in the table. The managed names in the
		/// tables carry no assembly name. For such a name, Type.GetType searches only the calling
		/// assembly and the core library, and returns null rather than throwing when nothing
		/// matches. So the listed wrapper types have to live in this assembly.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null)
				return null;
			return Type.GetType (t);
		}

		static Type lookup_com_pdftron_filters_package (string klass)
		{
			// The table stays null until this converter is first called. No lock guards the check.
			// Concurrent first calls may each build an array, but every build has the same
			// contents, so whichever write lands last leaves the same table.
			if (package_com_pdftron_filters_mappings == null) {
				// Each entry is "Java class name:managed type name". The Java name uses slashes
				// between package parts, and the managed name uses dots between namespace parts.
				package_com_pdftron_filters_mappings = new string[]{
/* com/pdftron/filters */
"com/pdftron/filters/CustomFilter:ixratra.Filters.CustomFilter",
"com/pdftron/filters/FileDescriptorFilter:ixratra.Filters.FileDescriptorFilter",
"com/pdftron/filters/FileDescriptorFilterManager:ixratra.Filters.FileDescriptorFilterManager",
"com/pdftron/filters/FileDescriptorReadOnlyFilter:ixratra.Filters.FileDescriptorReadOnlyFilter",
"com/pdftron/filters/Filter:ixratra.Filters.Filter",
"com/pdftron/filters/SecondaryFileFilter:ixratra.Filters.SecondaryFileFilter",
"com/pdftron/filters/ZStandardCompressor:ixratra.Filters.ZStandardCompressor",
				};
			}
			// A class of this package with no entry in the table yields null.
			return Lookup (package_com_pdftron_filters_mappings, klass);
		}

		static Type lookup_com_pdftron_helpers_package (string klass)
		{
			if (package_com_pdftron_helpers_mappings == null) {
				// Nested classes use '$' on the Java side and '/' on the managed side. For
				// example, BitmapHelper$CustomBitmap maps to BitmapHelper/CustomBitmap.
				package_com_pdftron_helpers_mappings = new string[]{
/* com/pdftron/helpers */
"com/pdftron/helpers/BitmapHelper:ixratra.Helpers.BitmapHelper",
"com/pdftron/helpers/BitmapHelper$CustomBitmap:ixratra.Helpers.BitmapHelper/CustomBitmap",
"com/pdftron/helpers/DoubleRectangle2D:ixratra.Helpers.DoubleRectangle2D",
"com/pdftron/helpers/Graphics:ixratra.Helpers.Graphics",
				};
			}
			return Lookup (package_com_pdftron_helpers_mappings, klass);
		}

		static Type lookup_com_pdftron_pdf_package (string klass)
		{
			if (package_com_pdftron_pdf_mappings == null) {
				// The right-hand side is not derived from the Java name and must name the actual
				// managed wrapper. For example, PDFViewCtrl$OverPrintMode maps to
				// PDFViewCtrl/OverprintPreviewModes, and PDFViewCtrl$TextSearchResult maps to
				// PDFViewCtrl/TextSearchResults. Renaming a wrapper means editing its entry here.
				package_com_pdftron_pdf_mappings = new string[]{
/* com/pdftron/pdf */
"com/pdftron/pdf/Action:ixratra.PDF.Action",
"com/pdftron/pdf/ActionParameter:ixratra.PDF.ActionParameter",
"com/pdftron/pdf/AdvancedImagingConvertOptions:ixratra.PDF.AdvancedImagingConvertOptions",
"com/pdftron/pdf/AdvancedImagingModule:ixratra.PDF.AdvancedImagingModule",
"com/pdftron/pdf/AnalyticsHandlerCallback:ixratra.PDF.AnalyticsHandlerCallback",
"com/pdftron/pdf/Annot:ixratra.PDF.Annot",
"com/pdftron/pdf/Annot$BorderStyle:ixratra.PDF.Annot/BorderStyle",
"com/pdftron/pdf/AssertHandlerCallback:ixratra.PDF.AssertHandlerCallback",
"com/pdftron/pdf/BlackBoxContext:ixratra.PDF.BlackBoxContext",
"com/pdftron/pdf/Bookmark:ixratra.PDF.Bookmark",
"com/pdftron/pdf/CADConvertOptions:ixratra.PDF.CADConvertOptions",
"com/pdftron/pdf/CADModule:ixratra.PDF.CADModule",
"com/pdftron/pdf/CancelFlag:ixratra.PDF.CancelFlag",
"com/pdftron/pdf/ColorPt:ixratra.PDF.ColorPt",
"com/pdftron/pdf/ConversionOptions:ixratra.PDF.ConversionOptions",
"com/pdftron/pdf/CubicCurveBuilder:ixratra.PDF.CubicCurveBuilder",
"com/pdftron/pdf/CurvePainter:ixratra.PDF.CurvePainter",
"com/pdftron/pdf/DiffOptions:ixratra.PDF.DiffOptions",
"com/pdftron/pdf/DisallowedChange:ixratra.PDF.DisallowedChange",
"com/pdftron/pdf/DisallowedChange$Type:ixratra.PDF.DisallowedChange/Type",
"com/pdftron/pdf/DocumentConversion:ixratra.PDF.DocumentConversion",
"com/pdftron/pdf/DocumentPreviewCache:ixratra.PDF.DocumentPreviewCache",
"com/pdftron/pdf/EmbeddedTimestampVerificationResult:ixratra.PDF.EmbeddedTimestampVerificationResult",
"com/pdftron/pdf/ExternalAnnotManager:ixratra.PDF.ExternalAnnotManager",
"com/pdftron/pdf/GeometryCollection:ixratra.PDF.GeometryCollection",
"com/pdftron/pdf/GeometryCollection$SnappingMode:ixratra.PDF.GeometryCollection/SnappingMode",
"com/pdftron/pdf/Highlights:ixratra.PDF.Highlights",
"com/pdftron/pdf/KeyStrokeActionResult:ixratra.PDF.KeyStrokeActionResult",
"com/pdftron/pdf/KeyStrokeEventData:ixratra.PDF.KeyStrokeEventData",
"com/pdftron/pdf/LogMessageHandlerCallback:ixratra.PDF.LogMessageHandlerCallback",
"com/pdftron/pdf/OCRModule:ixratra.PDF.OCRModule",
"com/pdftron/pdf/OCROptions:ixratra.PDF.OCROptions",
"com/pdftron/pdf/OfficeLocaleOverrides:ixratra.PDF.OfficeLocaleOverrides",
"com/pdftron/pdf/OfficeToPDFOptions:ixratra.PDF.OfficeToPDFOptions",
"com/pdftron/pdf/OptionsBase:ixratra.PDF.OptionsBase",
"com/pdftron/pdf/Page:ixratra.PDF.Page",
"com/pdftron/pdf/PDF2HtmlReflowParagraphsModule:ixratra.PDF.PDF2HtmlReflowParagraphsModule",
"com/pdftron/pdf/PDF2WordModule:ixratra.PDF.PDF2WordModule",
"com/pdftron/pdf/PDFDoc:ixratra.PDF.PDFDoc",
"com/pdftron/pdf/PDFDoc$ActionTriggerMode:ixratra.PDF.PDFDoc/ActionTriggerMode",
"com/pdftron/pdf/PDFDoc$FlattenMode:ixratra.PDF.PDFDoc/FlattenMode",
"com/pdftron/pdf/PDFDoc$InsertBookmarkMode:ixratra.PDF.PDFDoc/InsertBookmarkMode",
"com/pdftron/pdf/PDFDoc$SignaturesVerificationStatus:ixratra.PDF.PDFDoc/SignaturesVerificationStatus",
"com/pdftron/pdf/PDFDocGenerator:ixratra.PDF.PDFDocGenerator",
"com/pdftron/pdf/PDFDocWithoutOwnership:ixratra.PDF.PDFDocWithoutOwnership",
"com/pdftron/pdf/PDFNet:ixratra.PDF.PDFNet",
"com/pdftron/pdf/PDFNetInternalTools:ixratra.PDF.PDFNetInternalTools",
"com/pdftron/pdf/PDFViewCtrl:ixratra.PDF.PDFViewCtrl",
"com/pdftron/pdf/PDFViewCtrl$AnnotationManagerMode:ixratra.PDF.PDFViewCtrl/AnnotationManagerMode",
"com/pdftron/pdf/PDFViewCtrl$ConversionState:ixratra.PDF.PDFViewCtrl/ConversionState",
"com/pdftron/pdf/PDFViewCtrl$DownloadState:ixratra.PDF.PDFViewCtrl/DownloadState",
"com/pdftron/pdf/PDFViewCtrl$HTTPRequestOptions:ixratra.PDF.PDFViewCtrl/HTTPRequestOptions",
"com/pdftron/pdf/PDFViewCtrl$LinkInfo:ixratra.PDF.PDFViewCtrl/LinkInfo",
"com/pdftron/pdf/PDFViewCtrl$OverPrintMode:ixratra.PDF.PDFViewCtrl/OverprintPreviewModes",
"com/pdftron/pdf/PDFViewCtrl$PageChangeState:ixratra.PDF.PDFViewCtrl/PageChangeState",
"com/pdftron/pdf/PDFViewCtrl$PagePresentationMode:ixratra.PDF.PDFViewCtrl/PagePresentationModes",
"com/pdftron/pdf/PDFViewCtrl$PageViewMode:ixratra.PDF.PDFViewCtrl/PageViewModes",
"com/pdftron/pdf/PDFViewCtrl$PriorEventMode:ixratra.PDF.PDFViewCtrl/PriorEventType",
"com/pdftron/pdf/PDFViewCtrl$PrivateDownloader:ixratra.PDF.PDFViewCtrl/PrivateDownloader",
"com/pdftron/pdf/PDFViewCtrl$Selection:ixratra.PDF.PDFViewCtrl/Selection",
"com/pdftron/pdf/PDFViewCtrl$TextSearchResult:ixratra.PDF.PDFViewCtrl/TextSearchResults",
"com/pdftron/pdf/PDFViewCtrl$TextSelectionMode:ixratra.PDF.PDFViewCtrl/TextSelectionModes",
"com/pdftron/pdf/PDFViewCtrl$ZoomLimitMode:ixratra.PDF.PDFViewCtrl/ZoomLimitModes",
"com/pdftron/pdf/Point:ixratra.PDF.Point",
"com/pdftron/pdf/PreviewHandler:ixratra.PDF.PreviewHandler",
"com/pdftron/pdf/Print:ixratra.PDF.Print",
"com/pdftron/pdf/Print$Compat:ixratra.PDF.Print/Compat",
"com/pdftron/pdf/Rect:ixratra.PDF.Rect",
"com/pdftron/pdf/RectCollection:ixratra.PDF.RectCollection",
"com/pdftron/pdf/Reflow:ixratra.PDF.Reflow",
"com/pdftron/pdf/ReflowProcessor:ixratra.PDF.ReflowProcessor",
"com/pdftron/pdf/RefreshOptions:ixratra.PDF.RefreshOptions",
"com/pdftron/pdf/RequestHandler:ixratra.PDF.RequestHandler",
"com/pdftron/pdf/RequestHandler$JobRequestResult:ixratra.PDF.RequestHandler/JobRequestResult",
"com/pdftron/pdf/Separation:ixratra.PDF.Separation",
"com/pdftron/pdf/ShapedText:ixratra.PDF.ShapedText",
"com/pdftron/pdf/ShapedText$FailureReason:ixratra.PDF.ShapedText/FailureReason",
"com/pdftron/pdf/ShapedText$ShapingStatus:ixratra.PDF.ShapedText/ShapingStatus",
"com/pdftron/pdf/StrokeOutlineBuilder:ixratra.PDF.StrokeOutlineBuilder",
"com/pdftron/pdf/StrokeOutlineBuilder$TipOptions:ixratra.PDF.StrokeOutlineBuilder/TipOptions",
"com/pdftron/pdf/TempDoc:ixratra.PDF.TempDoc",
"com/pdftron/pdf/Text2PDFOptions:ixratra.PDF.Text2PDFOptions",
"com/pdftron/pdf/TextSearch:ixratra.PDF.TextSearch",
"com/pdftron/pdf/TextSearchResult:ixratra.PDF.TextSearchResult",
"com/pdftron/pdf/TimestampingConfiguration:ixratra.PDF.TimestampingConfiguration",
"com/pdftron/pdf/TimestampingTestResult:ixratra.PDF.TimestampingTestResult",
"com/pdftron/pdf/TrustVerificationResult:ixratra.PDF.TrustVerificationResult",
"com/pdftron/pdf/VerificationOptions:ixratra.PDF.VerificationOptions",
"com/pdftron/pdf/VerificationOptions$CertificateTrustFlag:ixratra.PDF.VerificationOptions/CertificateTrustFlag",
"com/pdftron/pdf/VerificationOptions$SecurityLevel:ixratra.PDF.VerificationOptions/SecurityLevel",
"com/pdftron/pdf/VerificationOptions$TimeMode:ixratra.PDF.VerificationOptions/TimeMode",
"com/pdftron/pdf/VerificationResult:ixratra.PDF.VerificationResult",
"com/pdftron/pdf/VerificationResult$DigestStatus:ixratra.PDF.VerificationResult/DigestStatus",
"com/pdftron/pdf/VerificationResult$DocumentStatus:ixratra.PDF.VerificationResult/DocumentStatus",
"com/pdftron/pdf/VerificationResult$ModificationPermissionsStatus:ixratra.PDF.VerificationResult/ModificationPermissionsStatus",
"com/pdftron/pdf/VerificationResult$TrustStatus:ixratra.PDF.VerificationResult/TrustStatus",
"com/pdftron/pdf/ViewChangeCollection:ixratra.PDF.ViewChangeCollection",
"com/pdftron/pdf/ViewerOptimizedOptions:ixratra.PDF.ViewerOptimizedOptions",
"com/pdftron/pdf/WebFontDownloader:ixratra.PDF.WebFontDownloader",
"com/pdftron/pdf/WordToPDFOptions:ixratra.PDF.WordToPDFOptions",
				};
			}
			return Lookup (package_com_pdftron_pdf_mappings, klass);
		}

		/// <summary>
		/// com/pdftron/pdf/annots is registered above as a package of its own. Its classes are
		/// listed only in this table, not in the com/pdftron/pdf one.
		/// </summary>
		static Type lookup_com_pdftron_pdf_annots_package (string klass)
		{
			if (package_com_pdftron_pdf_annots_mappings == null) {
				package_com_pdftron_pdf_annots_mappings = new string[]{
/* com/pdftron/pdf/annots */
"com/pdftron/pdf/annots/Caret:ixratra.PDF.Annots.Caret",
"com/pdftron/pdf/annots/CheckBoxWidget:ixratra.PDF.Annots.CheckBoxWidget",
"com/pdftron/pdf/annots/Circle:ixratra.PDF.Annots.Circle",
"com/pdftron/pdf/annots/ComboBoxWidget:ixratra.PDF.Annots.ComboBoxWidget",
"com/pdftron/pdf/annots/FileAttachment:ixratra.PDF.Annots.FileAttachment",
"com/pdftron/pdf/annots/FreeText:ixratra.PDF.Annots.FreeText",
"com/pdftron/pdf/annots/Highlight:ixratra.PDF.Annots.Highlight",
"com/pdftron/pdf/annots/Ink:ixratra.PDF.Annots.Ink",
"com/pdftron/pdf/annots/Ink$BlendMode:ixratra.PDF.Annots.Ink/BlendMode",
"com/pdftron/pdf/annots/Line:ixratra.PDF.Annots.Line",
"com/pdftron/pdf/annots/Link:ixratra.PDF.Annots.Link",
"com/pdftron/pdf/annots/ListBoxWidget:ixratra.PDF.Annots.ListBoxWidget",
"com/pdftron/pdf/annots/Markup:ixratra.PDF.Annots.Markup",
"com/pdftron/pdf/annots/Movie:ixratra.PDF.Annots.Movie",
"com/pdftron/pdf/annots/Polygon:ixratra.PDF.Annots.Polygon",
"com/pdftron/pdf/annots/PolyLine:ixratra.PDF.Annots.PolyLine",
"com/pdftron/pdf/annots/Popup:ixratra.PDF.Annots.Popup",
"com/pdftron/pdf/annots/PushButtonWidget:ixratra.PDF.Annots.PushButtonWidget",
"com/pdftron/pdf/annots/RadioButtonGroup:ixratra.PDF.Annots.RadioButtonGroup",
"com/pdftron/pdf/annots/RadioButtonWidget:ixratra.PDF.Annots.RadioButtonWidget",
"com/pdftron/pdf/annots/Redaction:ixratra.PDF.Annots.Redaction",
"com/pdftron/pdf/annots/RubberStamp:ixratra.PDF.Annots.RubberStamp",
"com/pdftron/pdf/annots/Screen:ixratra.PDF.Annots.Screen",
"com/pdftron/pdf/annots/SignatureWidget:ixratra.PDF.Annots.SignatureWidget",
"com/pdftron/pdf/annots/Sound:ixratra.PDF.Annots.Sound",
"com/pdftron/pdf/annots/Square:ixratra.PDF.Annots.Square",
"com/pdftron/pdf/annots/Squiggly:ixratra.PDF.Annots.Squiggly",
"com/pdftron/pdf/annots/StrikeOut:ixratra.PDF.Annots.StrikeOut",
"com/pdftron/pdf/annots/Text:ixratra.PDF.Annots.Text",
"com/pdftron/pdf/annots/TextMarkup:ixratra.PDF.Annots.TextMarkup",
"com/pdftron/pdf/annots/TextWidget:ixratra.PDF.Annots.TextWidget",
"com/pdftron/pdf/annots/Underline:ixratra.PDF.Annots.Underline",
"com/pdftron/pdf/annots/Watermark:ixratra.PDF.Annots.Watermark",
"com/pdftron/pdf/annots/Widget:ixratra.PDF.Annots.Widget",
				};
			}
			return Lookup (package_com_pdftron_pdf_annots_mappings, klass);
		}

		static Type lookup_com_pdftron_pdfnet_package (string klass)
		{
			if (package_com_pdftron_pdfnet_mappings == null) {
				package_com_pdftron_pdfnet_mappings = new string[]{
/* com/pdftron/pdfnet */
"com/pdftron/pdfnet/BuildConfig:ixratra.PDFNet.BuildConfig",
"com/pdftron/pdfnet/PDFNetInitializer:ixratra.PDFNet.PDFNetInitializer",
				};
			}
			return Lookup (package_com_pdftron_pdfnet_mappings, klass);
		}

		static Type lookup_com_pdftron_sdf_package (string klass)
		{
			if (package_com_pdftron_sdf_mappings == null) {
				package_com_pdftron_sdf_mappings = new string[]{
/* com/pdftron/sdf */
"com/pdftron/sdf/Doc:ixratra.SDF.Doc",
"com/pdftron/sdf/DocSnapshot:ixratra.SDF.DocSnapshot",
"com/pdftron/sdf/ResultSnapshot:ixratra.SDF.ResultSnapshot",
"com/pdftron/sdf/SDFDoc:ixratra.SDF.SDFDoc",
"com/pdftron/sdf/SDFDoc$SaveMode:ixratra.SDF.SDFDoc/SaveMode",
"com/pdftron/sdf/UndoManager:ixratra.SDF.UndoManager",
				};
			}
			return Lookup (package_com_pdftron_sdf_mappings, klass);
		}
	}
}
