/*
 * Describes an exam creation body. It holds a test instance with its type, answer shuffling,
 * limits, course and start time, plus a copy-session reference. It also holds a list of rules,
 * each pairing name/value metadata with a question count. Question counts and maxAttempts are
 * strings here, while the copy session id is a long.
 */
using System.Collections.Generic;

namespace ZalnoFen.com.dorvanor.reader.models
{
    public class ExamPayLoad
    {
        public TestInstance testInstance { get; set; }
    }

    public class Metadata
    {
        public string name { get; set; }
        public string value { get; set; }
    }

    public class Rule
    {
        public List<Metadata> metadatas { get; set; }
        public string noOfQuestions { get; set; }
    }

    public class CopySession
    {
        public long testInstanceId { get; set; }
        public bool randomizeSessionItems { get; set; }
    }

    public class TestInstance
    {
        public string typeName { get; set; }
        public bool randomizeAnswer { get; set; }
        public string maxAttempts { get; set; }
        public string noOfQuestions { get; set; }
        public string course { get; set; }
        public string startAt { get; set; }
        public List<Rule> rules { get; set; }
        public CopySession copySession { get; set; }
        public bool updateItemCount { get; set; }
        public bool allItemReturn { get; set; }
    }
}
