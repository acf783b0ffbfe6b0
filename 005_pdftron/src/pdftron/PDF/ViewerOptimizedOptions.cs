/*
 * Collects viewer-optimized settings by writing numbers and names into the inherited mDict under
 * fixed keys; each setter returns the same instance, so calls can be chained, and a later call
 * overwrites an earlier value for its key.
 */
using System;

using Android.Util;
using JavaObject = Java.Lang.Object;

namespace pdftron.PDF
{
	public class ViewerOptimizedOptions : OptionsBase
	{
		public ViewerOptimizedOptions()
			: base()
		{
		}

		public ViewerOptimizedOptions SetThumbnailRenderingThreshold(int threshold)
		{
			mDict.PutNumber("COMPLEXITY_THRESHOLD", threshold);
			return this;
		}

		public ViewerOptimizedOptions SetThumbnailSize(int size)
		{
			mDict.PutNumber("THUMB_SIZE", size);
			return this;
		}

		public ViewerOptimizedOptions SetOverprint(PDFRasterizer.OverprintPreviewMode mode)
		{
			// A mode outside these three cases writes nothing, so any OVERPRINT_MODE set earlier
			// stays.
			switch (mode)
			{
				case PDFRasterizer.OverprintPreviewMode.e_op_off:
					mDict.PutName("OVERPRINT_MODE", "OFF");
					break;
				case PDFRasterizer.OverprintPreviewMode.e_op_on:
					mDict.PutName("OVERPRINT_MODE", "ON");
					break;
				case PDFRasterizer.OverprintPreviewMode.e_op_pdfx_on:
					mDict.PutName("OVERPRINT_MODE", "PDFX");
					break;
			}

			return this;
		}
	}
}
