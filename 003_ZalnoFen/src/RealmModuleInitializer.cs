/*
 * Registers a fixed list of model classes with Realm as the default schema types, so the default
 * schema holds exactly the classes listed. The schema is fixed when a Realm opens, so Initialize
 * has to run before the first Realm is opened for these types to be included. A model class left
 * out of the list is missing from the default schema.
 */
using Realms;
using System;
using System.Collections.Generic;
using ZalnoFen.Model;
using Realms.Schema;
using ZalnoFen.Model.Home;
using ZalnoFen.Model.Dashboard;
using ZalnoFen.Model.Feedback;
using ZalnoFen.Model.Exam;
using ZalnoFen.Model.FCMNotifications;
using RealmObject = Realms.RealmObject;
using Pagination = ZalnoFen.Theme.One.Pagination;


/// <summary>
/// Holds no state, and its only member is Initialize.
/// </summary>
internal class RealmModuleInitializer
{
    /// <summary>
    /// Preserve keeps Initialize when a linker trims unused members, even if no static reference to
    /// it remains.
    /// </summary>
    [Preserve]
    public static void Initialize()
    {
        // The list spans several model namespaces. The aliases above make RealmObject and
        // Pagination resolve to Realms.RealmObject and ZalnoFen.Theme.One.Pagination, not to any
        // type of the same name in the imported namespaces. Adding or removing a typeof here
        // changes the stored schema, which Realm checks against existing data when it opens.
        RealmSchema.AddDefaultTypes(
            new List<Type> {

                typeof(Account),
                typeof(Tocken),
                typeof(UserInfoExplore),
                typeof(DomainTockenInfo),
                typeof(Tenant),
                typeof(Institution),
                typeof(Analytics),
                typeof(AppUpdateStatus),
                typeof(Assignment),
                typeof(ActivityAssignment),
                typeof(SurveyActivityAssignment),
                typeof(ActivityMeta),
                typeof(CompletionConfig),
                typeof(FeedbackAssignment),
                typeof(GlobalSettings),
                typeof(ZoomAssignment),
                typeof(PhysicalClassroom),
                typeof(GlobalSettingsProduct),
                typeof(ContentStatus),
                typeof(DownloadQueue),
                typeof(Encryption),
                typeof(SubmitUserAnswer),
                typeof(ExamSubmitModel),
                typeof(ExamIdModel),
                typeof(ExamTestInstance),
                typeof(PreviousUser),
                typeof(SettingsLogger),
                typeof(SyncTime),

                typeof(Feedback),
                typeof(Question),
                typeof(OptionItem),
                typeof(FCMInstanceId),
                typeof(Attempts),
                typeof(DynamicTestInstances),
                typeof(Exam),

                typeof(Showcase),
                typeof(AssetLink),
                typeof(Banner),
                typeof(BannerImage),
                typeof(Category),
                typeof(Contributor),
                typeof(DownloadAsset),
                typeof(Enrolments),
                typeof(HomeResponse),
                typeof(Instructors),
                typeof(Instructor),
                typeof(Meta),
                typeof(CustomMeta),
                typeof(ProdParentCat),
                typeof(Product),
                typeof(FavouriteProduct),
                typeof(ShowcaseProduct),
                typeof(Collection),
                typeof(ProductCollection),
                typeof(TrainingAssignmentStatus),
                typeof(TrainingPlan),
                typeof(TrainingPlanProducts),

                typeof(Certificate),
                typeof(CreditDetailsModel),
                typeof(CreditDetails),
                typeof(Pagination),
                typeof(DashboardCreditModel),
                typeof(UserAssignmentStatusSummary),
                typeof(Sections),
                typeof(LeaderBoardDetailsModel),
                typeof(OverViewInstitutionDetails),
                typeof(InstitutionItem),
                typeof(Contacts),
                typeof(Settings)
            }
        );
    }
}
