/*
 * Builds a lazily loaded list of "you might like" groups from offline product content, pairing the
 * products two at a time into categories.
 */
using System;
using System.Collections.Generic;
using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Home;
using ZalnoFen.Theme.One;
using Newtonsoft.Json;

namespace ZalnoFen.Theme.One.ViewModel
{
    public class ContentViewModel : ZalnoFen.ViewModel.BaseViewModel
    {
        public List<ExploreCategories> _contentitems { get; set; }
        public List<ExploreCategories> ContentItems
        {
            get
            {
                // The first get fills the list; if loading fails the field stays null and the next
                // get tries again.
                if (_contentitems == null)
                {
                   GetContentData();
                }
                return _contentitems;
            }
            set { _contentitems = value; }
        }
        public void GetContentData()
        {
            try
            {
                // This local list shadows the backing field, which is only set after every group
                // has been built.
                List<ExploreCategories> _contentitems = new List<ExploreCategories>( );
                _contentitems.Clear();
                List<Product> products = CommonUtils.GetInstance().FetchOfflineProductContent(Constants.CONTENT_YOU_MIGHT_LIKE_ID);
                // The loop runs while at least two products remain, taking the first two and
                // removing them; i is not used. With five products the groups are named "First5"
                // and "First3" and the fifth product goes into no group.
                for (int i = 0; products.Count > 1; i++)
                {
                    Product product1 = products[0];
                    Product product2 = products[1];
                    _contentitems.Add(new ExploreCategories() { Name = "First" + products.Count.ToString( ), list = new System.Collections.Generic.List<subExploreCategories>(){
                        new subExploreCategories(
                        ){
                            TitleName=product1.Name,
                            Cource="",
                            Description=product1.Description,
                            Image=product1.PreviewPath,
                            Id=product1.ProductId
                        },
                         new subExploreCategories(
                                            ){
                            TitleName=product2.Name,
                            Cource="",
                            Description=product2.Description,
                            Image=product2.PreviewPath,
                            Id=product2.ProductId
                        }
                    }});
                    products.Remove(product1);
                    products.Remove(product2);
                }
                // Any exception thrown before this line is caught below, and the property keeps
                // its previous value.
                this._contentitems = _contentitems;
            }
            catch (Exception)
            {
            }
        }

    }
}
