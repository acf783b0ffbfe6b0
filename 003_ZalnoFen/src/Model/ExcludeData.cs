/*
 * Mirrors JSON whose keys match these member names exactly, since no attributes rename them; the
 * three id lists start empty, not null, when their keys are absent.
 */
using System.Collections.Generic;

namespace ZalnoFen.Model
{
    public class ExcludeData
    {
        public int enable { get; set; }
        public int resync_version { get; set; }
        public bool show_calrabex { get; set; }
        public List<int> product { get; set; } = new List<int>();
        public List<int> banners { get; set; } = new List<int>();
        public List<int> category { get; set; } = new List<int>();
    }
}
