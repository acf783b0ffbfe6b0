/*
 * Course list tabs, from ALL at 0 to TRAINING_PROGRAMS at 4.
 */
namespace ZalnoFen.Enumerations
{
    public enum CourseTabTypes
    {
        ALL = 0, E_LEARNING = 1, WEBINAR = 2, CLASSROOM = 3, TRAINING_PROGRAMS = 4
    }
}
