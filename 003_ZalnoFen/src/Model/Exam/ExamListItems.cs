/*
 * Pairs a manifest SpineElement with a string of response data.
 */
using ZalnoFen.Model.Manifest;

namespace ZalnoFen.Model.Exam
{
    public class ExamlistItems
    {
        public SpineElement spineitem { get; set; }

        public string responsedata { get; set; }
    }
}
