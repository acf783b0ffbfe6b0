/*
 * Bit flags for snapping. The default, 14, is 0x2 | 0x4 | 0x8.
 */
using Android.Runtime;

namespace pdftron.PDF {
	public enum GeometryCollectionSnappingMode
	{
		e_default_snap_mode = 14,
		e_point_on_line = 0x1,
		e_line_midpoint = 0x2,
		e_line_intersection = 0x4,
		e_path_endpoint = 0x8,
	}
}
