/*
 * Training plan kinds, fixed_dates 1 or assignment 2, so 0 names neither.
 */
namespace ZalnoFen.Model.Home
{
    public enum TrainingPlanType
    {
        fixed_dates = 1, assignment = 2
    }
}
