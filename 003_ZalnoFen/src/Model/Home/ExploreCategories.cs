/*
 * Plain data holders with public get/set properties and no behaviour; each category class groups a
 * name with a list of entry objects.
 */
namespace ZalnoFen.Model.Home
{
    public class ExploreCategories
    {
        public string Name { get; set; }
        /// <summary>
        /// Not initialised here, so the list stays null until a caller assigns it.
        /// </summary>
        public System.Collections.Generic.List<subExploreCategories> list { get; set; }
    }
    public class subExploreCategories
    {
        public int Id { get; set; }
        public string TitleName { get; set; }
        public string Cource { get; set; }
        public string BGColor { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
    }

    public class ExploreListCategories
    {
        public string Name { get; set; }
        public ExploreListCellKey Key { get; set; }
        /// <summary>
        /// Also starts null; nothing here links its entries to Key.
        /// </summary>
        public System.Collections.Generic.List<subExploreListCategories> list { get; set; }
    }
    public class subExploreListCategories
    {
        public string image { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public string AttemptName { get; set; }
        public bool isStart { get; set; }
    }

    /// <summary>
    /// Has the same four properties as subExploreListCategories, without isStart.
    /// </summary>
    public class ExploreModel
    {
        public string image { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public string AttemptName { get; set; }
    }
}
