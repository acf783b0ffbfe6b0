/*
 * Plain data holders for exam outcome and progress: a pass flag with total, correct and type, a
 * bare total/correct pair, and a total/current pair.
 */
using System;

namespace ZalnoFen.com.dorvanor.reader.models
{
    public class ExamStatusData
    {
        public bool IsPass { get; set; }       
        public int Total { get; set; }
        public int Correct { get; set; }
        public string Type { get; set; }
        
    }
    public class ExamChangeArg
    {
        public int Total { get; set; }
        public int Correct { get; set; }
    }

    public class QuestionChangeArg
    {
        public int Total { get; set; }
        public int current { get; set; }
    }
}
