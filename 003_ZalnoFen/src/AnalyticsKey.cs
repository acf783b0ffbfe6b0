/*
 * Defines snake_case strings for analytics parameter names at the top level and for event names in
 * the nested Downloads and Course classes. The top-level keys are grouped by screen, as the inline
 * comments mark: Global, HWList, Webview and Login. Every field is static but neither const nor
 * readonly, so any code can reassign a key at run time.
 */
using System;
namespace ZalnoFen
{
    public static class AnalyticsKey
    {
        //Global
        public static String ProductId = "product_id";
        //HWList
        public static String AssignmentId = "assignment_id";
        public static String ErrorCode = "error";
        public static String Time = "time";
        //Webview
        public static string PdfURL = "pdf_url";
        //Login
        public static string InstitutionId = "institution_id";
        //Downloads
        public static class Downloads{
            public static string Started = "download_started";
            public static string Paused = "download_paused";
            public static string Resumed = "download_resumed";
            public static string Cancelled = "download_cancelled";
            public static string Waiting = "download_waiting";
            public static string Completed = "download_completed";
            public static string Error = "download_error";
            /// <summary>
            /// Unlike its siblings, this value has no download_ prefix and reads as a state rather
            /// than an event.
            /// </summary>
            public static string Status = "downloaded";
        }
        public static class Course{
            public static string Open = "course_open";
            public static string OpenCompleted = "course_open_completed";
            public static string Close = "course_closed";
            public static string NavigationStarted = "course_nav_started";
            public static string NavigationCompleted = "course_nav_completed";
            public static string TocOpened = "toc_opened";
        }
    }
}
