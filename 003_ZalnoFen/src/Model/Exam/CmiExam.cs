/*
 * Holds an exam's numeric id, a page id and a status string.
 */
namespace ZalnoFen.Model.Exam
{
    public class CmiExam
    {
        public int examId { get; set; }
        public string pageID { get; set; }
        public string examStatus { get; set; }
    }
}
