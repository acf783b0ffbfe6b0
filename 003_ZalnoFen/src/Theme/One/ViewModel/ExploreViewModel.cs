/*
 * Supplies the Explore screen with four lists of fixed sample entries, and each list is exposed
 * through a property that builds it on first read. Each getter checks its public backing property
 * for null. If it is null, the getter calls the matching Get...Data method, which creates a new
 * list, fills it with literals and assigns it to that backing property. No list depends on
 * another, and nothing here touches the network or database, so the properties can be read in any
 * order. The flat sub-category list and the grouped category list hold the same sixteen entries,
 * written out separately.
 */
using System.Collections.Generic;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Home;
using ZalnoFen.ViewModel;

namespace ZalnoFen.Theme.One.ViewModel
{
    /// <summary>
    /// This class overrides no Execute, so all of its data comes from property reads.
    /// </summary>
    public class ExploreViewModel : BaseViewModel
    {
        /// <summary>
        /// The backing store is public and settable, so assigning null here directly also makes the
        /// next CategoriesItems read rebuild the sample data.
        /// </summary>
        public List< ExploreCategories > _explorecategoriesitems { get; set; }
        /// <summary>
        /// The getter never returns null, because a null backing value triggers GetCategoriesData,
        /// which always assigns a new non-null list.
        /// </summary>
        public List< ExploreCategories > CategoriesItems
        {
            get
            {
                if (_explorecategoriesitems == null)
                {
                    // This also runs after null is assigned through the setter, so setting null
                    // resets the property to the sample data on the next read.
                    GetCategoriesData();
                }

                // Later reads return this same list instance until the setter or a direct
                // Get...Data call replaces it.
                return _explorecategoriesitems;
            }

            set
            {
                // This only stores the value: a non-null list assigned here is returned as is, and
                // the sample data is never built.
                _explorecategoriesitems = value;
            }
        }

        //ExploreListItems
        public List< ExploreModel > _exploreListItems { get; set; }
        /// <summary>
        /// This is lazy like CategoriesItems: a null backing value makes the getter call
        /// GetExploreListData before returning.
        /// </summary>
        public List< ExploreModel > ExploreListItems
        {
            get
            {
                if (_exploreListItems == null)
                {
                    GetExploreListData();
                }

                // Returns the list built by GetExploreListData or whatever the setter last stored,
                // if that was not null.
                return _exploreListItems;
            }

            set
            {
                _exploreListItems = value;
            }
        }

        //ExploreListCategoryItems
        public List <ExploreListCategories> _exploreListCategoryItems { get; set; }
        /// <summary>
        /// The backing value is filled by GetExploreListCategoryData the first time it is read
        /// while null.
        /// </summary>
        public List <ExploreListCategories> ExploreListCategoryItems
        {
            get
            {
                if (_exploreListCategoryItems == null)
                {
                    GetExploreListCategoryData();
                }

                return _exploreListCategoryItems;
            }

            set
            {
                _exploreListCategoryItems = value;
            }
        }

        //SubCategoriesItems
        public List< subExploreCategories > _subExploreListCategories { get; set; }
        /// <summary>
        /// This returns the flat sixteen-entry list. The same entries also appear grouped by fours
        /// in CategoriesItems.
        /// </summary>
        public List< subExploreCategories > SubCategoriesListItems
        {
            get
            {
                if (_subExploreListCategories == null)
                {
                    // This rebuilds all sixteen entries, and it runs again whenever the backing
                    // value has been set back to null.
                    GetSubExploreListData();
                }

                return _subExploreListCategories;
            }

            set
            {
                _subExploreListCategories = value;
            }
        }

        //SubCategoriesListItems
        public void GetSubExploreListData()
        {
            // Builds the flat list of sub-categories with Ids 1 to 16 in order, each with a title,
            // a course-count label and a hex colour string. A direct call discards the current
            // list and makes a new one, so code still holding the old reference keeps the old
            // instance.
            List< subExploreCategories > itemList = new List
            <subExploreCategories>();
            itemList.Clear();
            // Cource holds display text such as "+ 10 cources", not a number, so nothing here
            // parses or adds it up.
            itemList.Add(new subExploreCategories()
            {
                Id = 1, TitleName = "Review Article", Cource = "+ 10 cources", BGColor =
                "#e57372"
            });
            itemList.Add(new subExploreCategories()
            {
                Id = 2, TitleName = "NABH Compliance Courses", Cource = "+ 150 cources",
                BGColor =
            "#26c7db"
            });
            itemList.Add(new subExploreCategories()
            {
                Id = 3, TitleName = "Onboarding Courses", Cource = "+ 20 cources", BGColor =
        "#69a043"
            });
            itemList.Add(new subExploreCategories()
            {
                Id = 4, TitleName = "Test", Cource = "+ 16 cources", BGColor =
            "#5f6bb3"
            });

            itemList.Add(new subExploreCategories()
            {
                Id = 5, TitleName = "Test1", Cource = "+ 16 cources", BGColor =
            "#368cdb"
            });
            itemList.Add(new subExploreCategories()
            {
                Id = 6, TitleName = "Test11", Cource = "+ 10 cources", BGColor =
            "#e57372"
            });
            itemList.Add(new subExploreCategories()
            {
                Id = 7, TitleName = "Test13", Cource = "+ 150 cources",
                BGColor =
            "#b35f8d"
            });
            itemList.Add(new subExploreCategories()
            {
                Id = 8, TitleName = "Testing123", Cource = "+ 20 cources", BGColor =
        "#69a043"
            });

            itemList.Add(new subExploreCategories()
            {
                Id = 9, TitleName = "Test&123", Cource = "+ 150 cources", BGColor =
            "#26c7db"
            });
            itemList.Add(new subExploreCategories()
            {
                Id = 10, TitleName = "Testing&@123", Cource = "+ 16 cources", BGColor =
            "#368cdb"
            });
            itemList.Add(new subExploreCategories()
            {
                Id = 11, TitleName = "Skills & Subskills", Cource = "+ 10 cources",
                BGColor =
            "#5f6bb3"
            });
            itemList.Add(new subExploreCategories()
            {
                Id = 12, TitleName = "Skills1 & Subskills", Cource =
            "+ 20 cources", BGColor =
        "#b35f8d"
            });

            // Ids 13 to 16 repeat the group named Four in GetCategoriesData; the titles, labels
            // and colours are copied literally, so a change in one list does not reach the other.
            itemList.Add(new subExploreCategories()
            {
                Id = 13, TitleName =
            "Skills12 & Subskills", Cource = "+ 10 cources", BGColor =
            "#e57372"
            });
            itemList.Add(new subExploreCategories()
            {
                Id = 14, TitleName =
            "Skills121 & Subskills", Cource = "+ 150 cources", BGColor =
            "#26c7db"
            });
            itemList.Add(new subExploreCategories()
            {
                Id = 15, TitleName = "Physical Sciences Demo 41",
                Cource =
            "+ 20 cources", BGColor =
        "#69a043"
            });
            itemList.Add(new subExploreCategories()
            {
                Id = 16, TitleName = "Biological Sciences", Cource =
            "+ 16 cources", BGColor =
        "#5f6bb3"
            });
            // The list is assigned only after every Add, so the backing property never exposes a
            // partly filled list.
            _subExploreListCategories = itemList;
        }

        //ExploreListCategoryItems
        public void GetExploreListCategoryData()
        {
            // Builds two sections, each with a Name, an ExploreListCellKey value and a nested list
            // of entries. The first section has Key Categories and two entries; the second has Key
            // ViewAll and four entries.
            List< ExploreListCategories > itemList = new List
            <ExploreListCategories>();
            itemList.Clear();
            itemList.Add(new ExploreListCategories()
            {
                Name =
            "Introduction to NABH", Key =
            ExploreListCellKey.Categories, list = new List<subExploreListCategories>()
            {
                new subExploreListCategories()
                {
                // AttemptName is a text fraction such as "0/3" or "2/3", stored as a string and
                // not computed from counts.
                Name = "AAC1 - Organization scope of Services - Chapter 1", Value = "Pelbetro", AttemptName = "0/3"
            },
                new subExploreListCategories(){Name = "AAC1 - Organization scope of Services - Chapter 1", Value = "Pelbetro",
                    AttemptName = "2/3"}
            }
            });
            itemList.Add(new ExploreListCategories()
            {
                Name =
            "Chapter 1 - Access, Assesment & Continuity of care(AAC)", Key =
            ExploreListCellKey.ViewAll, list = new List<subExploreListCategories>()
            {
                new subExploreListCategories()
                {
                // Only this first entry of the second section sets isStart to true; every other
                // entry leaves it unset.
                Name = "AAC1 - Organization scope of Services - Chapter 1", Value =
            "Pelbetro", AttemptName = "0/3", isStart = true
            },
                new subExploreListCategories(){Name = "AAC1 - Organization scope of Services - Chapter 1", Value = "Pelbetro",
                    AttemptName = "2/3"},
                new subExploreListCategories()
                {
                Name = "AAC1 - Organization scope of Services - Chapter 1", Value = "Pelbetro", AttemptName = "0/3"
            },
                new subExploreListCategories(){Name = "AAC1 - Organization scope of Services - Chapter 1", Value = "Pelbetro",
                    AttemptName = "2/3"}
            }
            });
            // The finished two-section list replaces whatever the backing property held before.
            _exploreListCategoryItems = itemList;
        }
        
        //explore list item in pieces
        public void GetExploreListData()
        {
            // Fills nine ExploreModel entries that share one Name and repeat a three-entry pattern
            // three times. The pattern is Value "pelbetro" with "0/3", then "+ 10 cources" with
            // "2/3", then "+ 10 cources" with "1/3".
            List< ExploreModel > itemList = new List
            <ExploreModel>();
            itemList.Clear();
            // Each group of three entries starts here with the "pelbetro" entry; the entries added
            // at 294 and 309 repeat it.
            itemList.Add(new ExploreModel()
            {
                Name =
            "AAC1 - Organization scope of Services - Chapter 1", Value = "pelbetro", AttemptName = "0/3"
            });
            itemList.Add(new ExploreModel()
            {
                Name =
            "AAC1 - Organization scope of Services - Chapter 1", Value = "+ 10 cources", AttemptName = "2/3"
            });
            itemList.Add(new ExploreModel()
            {
                Name =
            "AAC1 - Organization scope of Services - Chapter 1", Value = "+ 10 cources", AttemptName = "1/3"
            });
            itemList.Add(new ExploreModel()
            {
                Name =
            "AAC1 - Organization scope of Services - Chapter 1", Value = "pelbetro", AttemptName = "0/3"
            });
            itemList.Add(new ExploreModel()
            {
                Name =
            "AAC1 - Organization scope of Services - Chapter 1", Value = "+ 10 cources", AttemptName = "2/3"
            });
            itemList.Add(new ExploreModel()
            {
                Name =
            "AAC1 - Organization scope of Services - Chapter 1", Value = "+ 10 cources", AttemptName = "1/3"
            });
            itemList.Add(new ExploreModel()
            {
                Name =
            "AAC1 - Organization scope of Services - Chapter 1", Value = "pelbetro", AttemptName = "0/3"
            });
            itemList.Add(new ExploreModel()
            {
                Name =
            "AAC1 - Organization scope of Services - Chapter 1", Value = "+ 10 cources", AttemptName = "2/3"
            });
            itemList.Add(new ExploreModel()
            {
                Name =
            "AAC1 - Organization scope of Services - Chapter 1", Value = "+ 10 cources", AttemptName = "1/3"
            });
            
            // Assigned once all nine entries are added; calling the method again yields a new list
            // with the same nine entries.
            _exploreListItems = itemList;
        }

        /// <summary>
        /// Builds four groups named First, Second, Third and Four, each holding four
        /// subExploreCategories with consecutive Ids (1–4, 5–8, 9–12, 13–16). Flattened in order,
        /// the groups give exactly the entries of GetSubExploreListData.
        /// </summary>
        public void GetCategoriesData()
        {
            List< ExploreCategories > itemList = new List
            <ExploreCategories>();
            itemList.Clear();
            itemList.Add(new ExploreCategories()
            {
                Name = "First", list = new List<subExploreCategories>()
            {
                new subExploreCategories()
                {
                Id = 1, TitleName = "Review Article", Cource = "+ 10 cources",
                BGColor =
            "#e57372"
            },
                new subExploreCategories(){Id = 2, TitleName = "NABH Compliance Courses", Cource = "+ 150 cources",
                        BGColor ="#26c7db"},
                new subExploreCategories()
                {
                Id = 3, TitleName = "Onboarding Courses", Cource = "+ 20 cources",
                BGColor =
        "#69a043"
            },
                new subExploreCategories(){Id = 4, TitleName = "Test", Cource = "+ 16 cources",
                        BGColor ="#5f6bb3"}
            }
            });
            
            // Group "Second" holds Ids 5 to 8, matching positions five to eight of the flat list.
            itemList.Add(new ExploreCategories()
            {
                Name = "Second", list = new List<subExploreCategories>()
            {
                new subExploreCategories()
                {
                Id = 5, TitleName = "Test1", Cource =
            "+ 16 cources", BGColor =
        "#368cdb"
            },
                new subExploreCategories(){Id = 6, TitleName = "Test11", Cource = "+ 10 cources",
                        BGColor ="#e57372"},
                new subExploreCategories()
                {
                Id = 7, TitleName = "Test13", Cource = "+ 150 cources",
                BGColor =
            "#b35f8d"
            },
                new subExploreCategories(){Id = 8, TitleName = "Testing123", Cource = "+ 20 cources",
                        BGColor ="#69a043"}
            }
            });
            
            // Group "Third" holds Ids 9 to 12. Titles here contain characters such as & and @,
            // stored as plain text.
            itemList.Add(new ExploreCategories()
            {
                Name = "Third", list = new List<subExploreCategories>()
            {
                new subExploreCategories()
                {
                Id = 9, TitleName = "Test&123", Cource = "+ 150 cources", BGColor =
            "#26c7db"
            },
                new subExploreCategories(){
                        Id = 10, TitleName = "Testing&@123", Cource =
            "+ 16 cources", BGColor =
        "#368cdb"},
                new subExploreCategories(){
                        Id = 11, TitleName
            = "Skills & Subskills", Cource =
            "+ 10 cources", BGColor =
            "#5f6bb3"},
                new subExploreCategories(){
                        Id = 12, TitleName = "Skills1 & Subskills", Cource = "+ 20 cources",
                        BGColor ="#b35f8d"}
            }
            });
            
            // Group "Four" holds Ids 13 to 16, the last four entries of the flat list.
            itemList.Add(new ExploreCategories()
            {
                Name = "Four", list = new List<subExploreCategories>()
            {
                new subExploreCategories()
                {
                Id = 13, TitleName =
            "Skills12 & Subskills", Cource =
            "+ 10 cources", BGColor =
            "#e57372"
            },
                new subExploreCategories(){
                        Id = 14, TitleName = "Skills121 & Subskills",
                        Cource =
                        "+ 150 cources", BGColor ="#26c7db"},
                new subExploreCategories(){ Id =
            15, TitleName = "Physical Sciences Demo 41", Cource = "+ 20 cources",
            BGColor =
        "#69a043"},
                new subExploreCategories(){
                        Id = 16, TitleName = "Biological Sciences",
                        Cource =
                        "+ 16 cources", BGColor =
                        "#5f6bb3"}
            }
            });
            
            
            // The four-group list becomes the value CategoriesItems returns from now on.
            _explorecategoriesitems = itemList;
        }
    }
}
