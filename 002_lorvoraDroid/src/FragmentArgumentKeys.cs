/*
 * Holds string keys for ids, the selected tab, category, card type and colour code, so that code
 * referring to these values uses the same key text. Every field is static but not const, so it can
 * be reassigned at runtime.
 */
namespace lorvora.Droid {
    public static class FragmentArgumentKeys {
        public static string ENROLLMENT_ID = "enrollmentId";
        public static string PRODUCT_ID = "productId";
        public static string TRAINING_PLAN_ID = "trainingPlanId";
        public static string ASSIGNMENT_ID = "assignmentId";
        public static string CATEGORY_ID = "categoryId";
        public static string SELECTED_CAT = "selectedCategory";
        public static string CARD_TYPE = "cardType";
        public static string COLOR_CODE = "colorCode";
        public static string SELECTED_TAB = "selectedTab";
        public static string FORM_CURRICCULUM_TAB = "fromCurriculumTab";
        public static string BANNER_ID = "bannerId";
        public static string SKIP_ID = "skipId";
        public static string CONTENT_ID = "contentId";
        /// <summary>
        /// Unlike the other keys, this one is internal and visible only within its own assembly.
        /// </summary>
        internal static string TRAINING_PROGRAM_ID = "trainingProgramId";

        public static string SESSION_NAME = "sessionName";
        public static string IS_SUBSCRIPTION_ASSIGNMENT = "isSubscriptionAssignment";
        public static string ASSIGNMENT_TYPE = "AssignmentType";
    }
}
