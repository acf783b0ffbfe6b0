/*
 * Product kinds numbered 1 to 31 without gaps, so 0 matches none. Names mix upper case and camel
 * case, and ToString returns them as written.
 */
namespace ZalnoFen.Enumerations
{
    public enum ProductType
    {
        EBOOK = 1, COURSE = 2, JOURNAL = 3, ARTICLE = 4, VIDEO = 5, AUDIO = 6, VOLUME = 7, ISSUE = 8, EXTERNAL = 9, COLLECTION = 10,
        EXAM = 11, webinar = 12, physicalClassroom = 13, virtualClassroom = 14, trainingProgram = 15, survey = 16, classroom = 17,
        OPEN_COURSE = 18, FULL_COURSE = 19, INFOSITE = 20, TEXTBOOK = 21, TEACHING_KIT = 22, WEBCAST = 23, VIDEO_COLLECTION = 24,
        VIDEO_PLAYLIST = 25, WEBCLASS = 26, TEST_SERIES = 27, SELF_ASSESSMENT = 28, BOOK = 29, CERTIFICATION = 30, ARTICULATE360 = 31,
    }
}
