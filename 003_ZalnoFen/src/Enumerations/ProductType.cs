namespace ZalnoFen.Enumerations
{
    public enum ProductType
    {
        /// <summary>
        /// Numbered from 1; members past EXAM (11) use lower-case names but keep numbering in
        /// sequence.
        /// </summary>
        EBOOK = 1, COURSE = 2, JOURNAL = 3, ARTICLE = 4, VIDEO = 5, AUDIO = 6, VOLUME = 7, ISSUE = 8, EXTERNAL = 9, COLLECTION = 10,
        EXAM = 11, webinar = 12, physicalClassroom = 13, virtualClassroom = 14, trainingProgram = 15, survey = 16, classroom = 17,
    }
}
