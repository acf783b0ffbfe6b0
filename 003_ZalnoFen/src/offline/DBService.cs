/*
 * Stores and reads the app's offline data in a Realm database: accounts and login tokens, products
 * and their download state, dynamic test instances and exams, favourites, banners, showcase items,
 * home data and categories. Callers reach it through the lazily created shared instance from
 * GetDB. No Realm is held as a field; each method calls Realm.GetInstance() itself. Writes use
 * either BeginWrite with Commit or Realm.Write. Many product updates look the product up by
 * primary key and do nothing when it is missing, and several methods discard exceptions instead of
 * reporting them.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Realms;
using Newtonsoft.Json;
using System.Net.Http;
using ZalnoFen.Model;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using ZalnoFen.Model.Exam;
using ZalnoFen.Model.Home;
using ZalnoFen.Model.Dashboard;

namespace ZalnoFen.offline
{
	public partial class DBService
	{
        /// <summary>
        /// The shared DBService returned by GetDB, created on the first call and reused afterwards.
        /// </summary>
        static DBService instance;
        public static DBService GetDB()
        {
            if (instance == null)
            {
                instance = new DBService();
            }
            return instance;
        }
        /// <summary>
        /// Stores the token on the account that GetActiveAccount returns; it never creates an
        /// account. Passing null clears both the token and the UserID. When there is no active
        /// account, the transaction commits with no change.
        /// </summary>
        public void AddAccount(Tocken token)
        {
            var realm = Realm.GetInstance();
			Account acc = GetActiveAccount();
			using (var trans = realm.BeginWrite())
			{
				if (acc != null)
				{
					acc.Tocken = token;
					if (token == null)
					{
						acc.UserID = null;
					}
				}
				trans.Commit();
			}
        }

		/// <summary>
		/// Replaces only the JWT string on the active account's existing token, so an active
		/// account that already holds a token is required.
		/// </summary>
		public void UpdateJWTTocken(string updatedtocken)
		{
			Realm realm = Realm.GetInstance();
			Account acc = GetActiveAccount();
			realm.Write(() => acc.Tocken.JwtTocken = updatedtocken);
		}
		/// <summary>
		/// Sets TemporaryLogin to the given value and marks the token as logged in whatever that
		/// value is.
		/// </summary>
		public void UpdateTockenTemporary(bool status)
		{
			Tocken tocken = null;
			var realm = Realm.GetInstance();
			Account acc = GetActiveAccount();
			tocken = acc.Tocken;
			realm.Write(() => { tocken.TemporaryLogin = status; tocken.IsLoggedIn = true; });
		}

		/// <summary>
		/// True upserts a FavouriteProduct keyed by id. False looks that id up and removes it. Any
		/// exception from the lookup or the write is discarded, so the caller cannot tell whether
		/// the change was made.
		/// </summary>
		public void UpdateFavouriteStatus(int id, bool favouriteStatus)
		{
			var _realm = Realm.GetInstance();
			try
			{ 

			FavouriteProduct favourite = new FavouriteProduct(id);
				
			_realm.Write(() =>
			{
					if (favouriteStatus)
					{
						_realm.Add(favourite, true);
					}
					else {
						favourite = _realm.Find<FavouriteProduct>(id);
						_realm.Remove(favourite);
					}

			});

			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Returns the last Tocken in the collection's enumeration order, or null when none is
		/// stored.
		/// </summary>
		public Tocken GetOldAccount()
		{
			Tocken result = null;
			var realm = Realm.GetInstance();
			if (realm.All<Tocken>().Count() > 0)
			{
				result = realm.All<Tocken>().Last();
			}
			return result;
		}

		/// <summary>
		/// Returns every account ordered by LinkStatus from the highest value to the lowest.
		/// </summary>
		public List<Account> GetAccounts()
		{
			List<Account> accounts = new List<Account>();
			var realm = Realm.GetInstance();
			accounts = realm.All<Account>().OrderByDescending(item => item.LinkStatus).ToList();
			return accounts;
		}

		/// <summary>
		/// An account counts as logged in here when it holds any token; token flags are not
		/// checked.
		/// </summary>
		public List<Account> GetLoggedInAccounts()
		{
			List<Account> accounts = new List<Account>();
			var realm = Realm.GetInstance();
			accounts = realm.All<Account>().Where(item => item.Tocken != null).ToList();
			return accounts;
		}

		/// <summary>
		/// Returns linked accounts sorted by Active ascending, so accounts with false come before
		/// those with true.
		/// </summary>
		public List<Account> GetLinkedAccounts()
		{
			List<Account> accounts = new List<Account>();
			var realm = Realm.GetInstance();
			accounts = realm.All<Account>().Where(item => item.LinkStatus == (int)AccountLinkStatus.Linked).OrderBy(item => item.Active).ToList();
			return accounts;
		}



		/// <summary>
		/// Clears the cached content, exam and assignment types in one transaction. Account,
		/// Tocken, FavouriteProduct, HomeResponse, DomainTockenInfo and ShowcaseProduct are not in
		/// the list, so they survive this call.
		/// </summary>
		public void RemoveAccount()
		{
			var realm = Realm.GetInstance();
			using (var trans = realm.BeginWrite())
			{
				realm.RemoveAll<Product>();
				realm.RemoveAll<ProductCollection>();
				realm. RemoveAll <TrainingPlan>();
				realm.RemoveAll<TrainingPlanProducts>();
				realm.RemoveAll<Category>();
				realm.RemoveAll<Banner>();
				realm.RemoveAll<ExamSubmitModel>();
				realm.RemoveAll<DynamicTestInstances>();
				realm.RemoveAll<Attempts>();
				realm.RemoveAll<Exam>();
				realm.RemoveAll<SyncTime>();
				realm.RemoveAll<Assignment>();
				realm.RemoveAll<SettingsLogger>();
				realm.RemoveAll<UserAssignmentStatusSummary>();
				realm.RemoveAll<CreditDetails>();

				trans.Commit();
			}
		}

		/// <summary>
		/// Returns the name of the first category with a non-zero ParentId. For categories
		/// [ParentId 0 "A", ParentId 5 "B"] the result is "B". It returns null for a null product,
		/// no categories, or only top-level categories.
		/// </summary>
		public string GetSubcategoryTitle(Product product)
		{
			string categoryTitle = null;
			if (product != null)
			{
				if (product.Categories.Count > 0)
				{
					foreach (var category in product.Categories)
					{
						if (category.ParentId != 0)
						{
							categoryTitle = category.Name;
							break;
						}
					}
				}
			}
			return categoryTitle;
		}

		/// <summary>
		/// Deletes only the SyncTime records and leaves all other cached data in place.
		/// </summary>
		public void RemoveSyncData()
		{
			var realm = Realm.GetInstance();
			using (var trans = realm.BeginWrite())
			{
				realm.RemoveAll<SyncTime>();

				trans.Commit();
			}
		}

		/// <summary>
		/// Seeds the three default accounts only when the Account table is empty. The institution
		/// account gets true as its last constructor argument and the other two get false. Upsert
		/// mode lets an existing key be overwritten.
		/// </summary>
		public void InitAccounts()
		{
			var realm = Realm.GetInstance();
			if (realm.All<Account>().Count() == 0)
			{
				using (var trans = realm.BeginWrite())
				{
					realm.Add(new Account(App.IPCHealthTenantID, AccountLinkStatus.Unlinked, AccountType.Institution, true),true);
					realm.Add(new Account(App.IXBELIX_TenantId, AccountLinkStatus.Unlinked, AccountType.IXBELIX, false), true);
					realm.Add(new Account(App.Personal_TenantId, AccountLinkStatus.Unlinked, AccountType.Personal, false), true);

					trans.Commit();
				}
			}
		}

		/// <summary>
		/// The count check returns null without calling Find when the table is empty; otherwise
		/// Find returns null for an unknown id.
		/// </summary>
		public DynamicTestInstances GetDynamicTestInstances(int id)
		{
			DynamicTestInstances result = null;
			var realm = Realm.GetInstance();
			if (realm.All<DynamicTestInstances>().Count() > 0)
			{
				result = realm.Find<DynamicTestInstances>(id);
			}
			return result;
		}

		/// <summary>
		/// Removes every Exam under every Attempts of the instance, each in its own transaction.
		/// Afterwards only the Attempts object visited last is removed. The DynamicTestInstances
		/// object itself is kept and returned, and null is returned when the id is not found.
		/// </summary>
		public DynamicTestInstances DeleteExamUnderproduct(int id)
		{
			DynamicTestInstances result = null;
			Attempts attemptsdelete = null;
			var realm = Realm.GetInstance();
			if (realm.All<DynamicTestInstances>().Count() > 0)
			{
				result = realm.Find<DynamicTestInstances>(id);
			}
			if (result != null)
			{
				var realm1 = Realm.GetInstance();

				foreach (Attempts item in result.Attempts)
				{
					attemptsdelete = item ;
					foreach (Exam exams in item.Exams)
					{

						using (var trans = realm1.BeginWrite())
						{
							realm1.Remove(exams);
							trans.Commit();
						}
					}
				}

				// When there were no attempts, this transaction is disposed without a commit,
				// which leaves the database unchanged.
				using (var trans = realm1.BeginWrite())
				{
					if ( attemptsdelete != null) {
						realm1.Remove(attemptsdelete);
						trans.Commit();
					}
					
				}
			}
			return result;
		}

		/// <summary>
		/// Both branches call AddDynamicTestInstancesproduct, so the stored object is upserted
		/// whether or not one already exists.
		/// </summary>
		public void CheckDynamicTestInstances(int productid,DynamicTestInstances dynamicTestInstances )
		{
			var realm = Realm.GetInstance();
			var obj = realm.Find<DynamicTestInstances>(productid);
			if (obj == null)
			{
				AddDynamicTestInstancesproduct(productid, dynamicTestInstances);
			}
			else {
				AddDynamicTestInstancesproduct(productid, dynamicTestInstances);
			}
		}
	
		/// <summary>
		/// Upserts the instance by its primary key. The result of the GetDynamicTestInstances call
		/// afterwards is discarded.
		/// </summary>
		public void AddDynamicTestInstancesproduct(int productid, DynamicTestInstances dynamicTestInstances)
		{
			var realm = Realm.GetInstance();
			using (var trans = realm.BeginWrite())
			{
				realm.Add(dynamicTestInstances, true);
				trans.Commit();
			}
			GetDB().GetDynamicTestInstances(productid);
		}
		
		/// <summary>
		/// Looks only at the first attempt. It writes the response into Questions for every exam
		/// whose Examid matches, and count keeps the list index in step with the foreach. The
		/// instance must exist and must have at least one attempt, or indexing throws.
		/// </summary>
		public void UpdateExamObject(int productid, string submitresponce,int examId)
		{
			Realm realm1 = Realm.GetInstance();

			DynamicTestInstances dynamicTestInstances = GetDynamicTestInstances(productid);
			realm1.Write(() =>
			{
				var count = 0;
				foreach (var exam in dynamicTestInstances.Attempts[0].Exams)
				{
					if (examId == exam.Examid) {
						dynamicTestInstances.Attempts[0].Exams[count].Questions = submitresponce;
					}
					
					count++;
				}
			});
		}
		
		/// <summary>
		/// Replaces all favourites using two separate write transactions. If the second write
		/// fails, the delete from the first has already been committed and the exception is
		/// discarded, so the stored favourites end up empty.
		/// </summary>
		public void UpdateFavourites(List<FavouriteProduct> FavouriteProducts)
		{
			Realm _realm;
			try 
			{
				_realm = Realm.GetInstance();
				_realm.Write(() =>
				{
					_realm.RemoveAll<FavouriteProduct>();
				});

			_realm.Write(()=>{
				foreach (FavouriteProduct favourite in FavouriteProducts)
				{
					_realm.Add(favourite, true);
				}
			});
			}
			catch(Exception)
			{

			}
		}

		/// <summary>
		/// Returns an empty list when nothing is stored and null when reading throws.
		/// </summary>
		public List<FavouriteProduct> GetFavourites()
		{
			try
			{
				var realm = Realm.GetInstance();
				return realm.All<FavouriteProduct>().ToList();
				
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Upserts the instance by its primary key in a single transaction.
		/// </summary>
		public void AddExam(DynamicTestInstances dynamicTestInstances)
		{
			var realm = Realm.GetInstance();
			using (var trans= realm.BeginWrite())
			{
				realm.Add(dynamicTestInstances, true);
				trans.Commit();
			}
		}

		/// <summary>
		/// Updates only tenants whose PlatformId matches platformId. Each tenant is matched to an
		/// account by TenantId as the primary key. Tenants with no stored account are skipped. Each
		/// matched tenant gets its own write, and the account ends up marked Linked.
		/// </summary>
		internal void UpdateAccountlist(List<Tenant> tenantList, String platformId)
		{
			var realm = Realm.GetInstance();
			foreach (var tenant in tenantList)
			{
				if (tenant.PlatformId == platformId)
				{
					Account acc = realm.Find<Account>(tenant.TenantId);
					if (acc != null)
					{
						realm.Write(() =>
						{
							acc.PlatformId = tenant.PlatformId;
							// If reading the first institution throws, for example on an empty
							// list, the personal tenant gets "Personal Account" and any other
							// tenant keeps its previous InstitutionName.
							try {
							acc.InstitutionName = tenant.Institutions[0].InstitutionName;
							    }
							catch(Exception)
							{
                               if(tenant.TenantId == App.Personal_TenantId)
							  {
							    acc.InstitutionName = "Personal Account";
							  }
							}
							acc.UserID = tenant.UserId;
							acc.Email = tenant.Email;
							acc.MobileNumber = tenant.PhoneNumber;
							acc.EmployeeCode = tenant.EmployeeCode;
							acc.LinkStatus = (int)AccountLinkStatus.Linked;
						});
							}
				}
			}
		}

		/// <summary>
		/// Does the same field copy as UpdateAccountlist for a single tenant, without checking the
		/// platform id.
		/// </summary>
		internal void UpdateAccountTenant(Tenant tenant)
		{
			var realm = Realm.GetInstance();
			Account acc = realm.Find<Account>(tenant.TenantId);
			if (acc != null)
			{
				realm.Write(() =>
				{
					acc.PlatformId = tenant.PlatformId;
					try {
						acc.InstitutionName = tenant.Institutions[0].InstitutionName;
					}
					catch(Exception)
					{
                       if(tenant.TenantId == App.Personal_TenantId)
					  {
						acc.InstitutionName = "Personal Account";
					  }
					}
					acc.UserID = tenant.UserId;
					acc.Email = tenant.Email;
					acc.MobileNumber = tenant.PhoneNumber;
					acc.EmployeeCode = tenant.EmployeeCode;
					acc.LinkStatus = (int)AccountLinkStatus.Linked;
				});
						}
		}
		/// <summary>
		/// Returns the account whose primary key is tenantId, or null when there is none.
		/// </summary>
		public Account GetAccount(string tenantId)
		{
			Account data;
			var realm = Realm.GetInstance();
			data = realm.Find<Account>(tenantId);
			return data;
		}

        /// <summary>
        /// Returns -1 for an unknown product id so callers can tell it apart from a stored status.
        /// </summary>
        public int GetStatus(int id)
        {
            Product result = null;

            var realm = Realm.GetInstance();
            result = realm.Find<Product>(id);

            if (result == null)
                return -1;
			else return result.DownloadStatus;
        }

		/// <summary>
		/// A product not yet stored is inserted through InsertOrUpdateProducts, and the passed-in
		/// object's status is returned. Any exception, including one from a null product, yields 0.
		/// </summary>
		public int GetStatus(Product product)
		{
			try
			{

			var realm = Realm.GetInstance();
			Product result = realm.Find<Product>(product.ProductId);

            if (result == null)
			{
				List<Product> products = new List<Product>();
					products.Add(product);
				InsertOrUpdateProducts(products, false);
                return product.DownloadStatus;
			}
			else return result.DownloadStatus;
			}
			catch (Exception) {
				return 0;
			}
		}

        /// <summary>
        /// Unknown ids are ignored. After the status is committed, READ or a zero status also
        /// updates the user's offline ids through UpdateUserOfflineIds.
        /// </summary>
        public void UpdateStatus(int id, Status status)
        {
            var realm = Realm.GetInstance();
            var product = realm.Find<Product>(id);

            if (product != null)
            {
                using (var trans = realm.BeginWrite())
                {
                    product.DownloadStatus = (int)status;

                    trans.Commit();
                }

				if (status.Equals(Status.READ) || status == 0)
				{
					UpdateUserOfflineIds(id, status);
				}
				
            }
		}

		/// <summary>
		/// Like the other single-field product updates below, this does nothing when no product has
		/// this id.
		/// </summary>
		public void UpdateAssetURL(int id, string assetUrl)
		{
			Realm realm = Realm.GetInstance();
			Product product = realm.Find<Product>(id);

			if (product != null)
			{
				realm.Write(() =>
				{
					product.AssetURL = assetUrl;
				});
			}
		}

		/// <summary>
		/// Stores the progress value on the product inside a write; an unknown id leaves the
		/// database unchanged.
		/// </summary>
		public void UpdateProgress(int id, long progress)
		{
			Realm realm = Realm.GetInstance();
			Product product = realm.Find<Product>(id);

			if (product != null)
			{
				realm.Write(() =>
				{
					product.progress = progress;
				});
			}
		}

		/// <summary>
		/// Replaces the product's encryption details with the given object; an unknown id is
		/// ignored.
		/// </summary>
		public void UpdateEncryptionDetails(int id, Encryption encryption)
        {
            Realm realm = Realm.GetInstance();
            Product product = realm.Find<Product>(id);

            if (product != null)
            {
                realm.Write(() =>
                {
                    product.EncryptionDetails = encryption;
                });
            }
        }

		/// <summary>
		/// Stores the download size on the product; an unknown id is ignored.
		/// </summary>
		public void UpdateDownloadSize(int id, long size)
        {
            Realm realm = Realm.GetInstance();
            Product product = realm.Find<Product>(id);

            if (product != null)
            {
                realm.Write(() =>
                {
                    product.DownloadSize = size;
                });
            }
        }
		/// <summary>
		/// Returns null when no relevant assignment is found for the product.
		/// </summary>
		public string GetCMIData(int id)
		{
			Product product = GetProduct(id);
			return AssignmentHelper.GetRelevantAssignment(product)?.CmiData;
		}


		/// <summary>
		/// Writes the CMI data and both SCO ids onto the product's relevant assignment. When there
		/// is none, the write throws, and only the exception message is printed to the console.
		/// </summary>
		public void AddCMIData(int id, string cmidata, string scoInstanceId, string scoId)
		{
			try
			{
				var realm = Realm.GetInstance();
				Product product = GetProduct(id);
				Assignment assignment = AssignmentHelper.GetRelevantAssignment(product);
				realm.Write(() =>
				{
					assignment.CmiData = cmidata;
					assignment.ScoInstanceId = scoInstanceId;
					assignment.ScoId = scoId;
				});
			}
			catch (Exception e)
			{
				System.Console.WriteLine(e.Message);
			}
		}

		/// <summary>
		/// Primary-key lookup that returns null for an unknown id.
		/// </summary>
		public Product GetProduct(int id)
		{
			Product product;
			var realm = Realm.GetInstance();
			product = realm.Find<Product>(id);
			return product;
		}
		/// <summary>
		/// Despite the local variable's name, this returns the Enrolments record with that key, or
		/// null when there is none.
		/// </summary>
		public Enrolments GetEnrollment(int id)
		{
			Enrolments product;
			var realm = Realm.GetInstance();
			product = realm.Find<Enrolments>(id);
			return product;
		}

		/// <summary>
		/// Primary-key lookup of a training plan; null when it is not stored.
		/// </summary>
		public TrainingPlan GetTrainingPlan(int id)
		{
			TrainingPlan product;
			var realm = Realm.GetInstance();
			product = realm.Find<TrainingPlan>(id);
			return product;
		}
		/// <summary>
		/// Unlike UpdateStatus, this has no null check, so an unknown id makes the write throw to
		/// the caller, and no offline-id update follows.
		/// </summary>
		public void AddStatus(int id, int status)
		{
			var realm = Realm.GetInstance();

			var product = GetProduct(id);
			realm.Write(() =>
			{
				product.DownloadStatus = status;
			});
		}

		/// <summary>
		/// Upserts the home response by its primary key.
		/// </summary>
		public void AddHomeData(HomeResponse data)
		{
			var realm = Realm.GetInstance();
			using (var trans = realm.BeginWrite())
			{
				realm.Add(data, true);
				trans.Commit();
			}
		}

		/// <summary>
		/// Home data is keyed by App.UserId, so this returns null when the current user has none
		/// stored.
		/// </summary>
		public HomeResponse GetHomeData()
		{
			HomeResponse result;
			var realm = Realm.GetInstance();
			result = realm.Find<HomeResponse>(App.UserId);
			return result;
		}

		/// <summary>
		/// Removes the home data of every user, not just the current one.
		/// </summary>
		public void RemoveHomedata()
		{
			var realm = Realm.GetInstance();
			using (var trans = realm.BeginWrite())
			{
				realm.RemoveAll<HomeResponse>();

				trans.Commit();
			}
		}


		/// <summary>
		/// Returns without a write when the product is missing. Format is always set, and the asset
		/// revision id is set only on a "wholeproduct" asset. Exceptions are discarded.
		/// </summary>
		public void AddAssetRevisionIdAndContentType(int id, int assetId, string ContentType)
		{
			try
			{
				var realm = Realm.GetInstance();
				var product = GetProduct(id);

				if (product == null)
					return;
				realm.Write(() =>
				{
					product.Format = ContentType;

					// If no asset has the "wholeproduct" code, the loop ends with index equal to
					// Count and no asset revision id is updated.
					if (product.Assets.Count > 0)
					{
						int index;

						for (index = 0; index < product.Assets.Count; index++)
						{
							if (string.Equals(product.Assets[index].LinkTypeCode, "wholeproduct"))
								break;
						}

						if (index < product.Assets.Count)
							product.Assets[index].AssetRevisionId = assetId;
					}
				});
			}
			catch (Exception)
			{

			}
		}

        /// <summary>
        /// Returns null when there is no relevant assignment.
        /// </summary>
        public string GetScoInstanceId(int id)
        {
            Product product = GetProduct(id);
            return AssignmentHelper.GetRelevantAssignment(product)?.ScoInstanceId;
        }

        public string GetScoId(int id)
        {
            Product product = GetProduct(id);
            // Like GetScoInstanceId, this returns null when there is no relevant assignment.
            return AssignmentHelper.GetRelevantAssignment(product)?.ScoId;
        }

        /// <summary>
        /// Returns -1 when the product id is unknown, and also when no asset matches, as handled
        /// below.
        /// </summary>
        public int GetAssetRevisionId(int id)
        {
            Product result;

            var realm = Realm.GetInstance();
            result = realm.Find<Product>(id);

            if (result == null)
                return -1;

            int index;

            // When there is no "wholeproduct" asset, index ends at Count and -1 is returned
            // below. For example, with 2 assets and no match, index is 2.
            for (index = 0; index < result.Assets.Count; index++)
            {
                if (string.Equals(result.Assets[index].LinkTypeCode, "wholeproduct"))
                    break;
            }

            if (index == result.Assets.Count)
                return -1;
            return result.Assets[index].AssetRevisionId;
        }

        /// <summary>
        /// Loads every product into a list just to count them.
        /// </summary>
        public int GetProductListCount()
        {
            List<Product> results = new List<Product>();

            var realm = Realm.GetInstance();
            results = realm.All<Product>().ToList();

            return results.Count;
        }

        /// <summary>
        /// Does the same primary-key lookup as GetProduct.
        /// </summary>
        public Product GetProductById(int id)
        {
            Product product;
            var realm = Realm.GetInstance();
            product = realm.Find<Product>(id);
            return product;
        }

        /// <summary>
        /// Keeps at most one DomainTockenInfo: the old records are cleared and the new one is added
        /// in the same transaction. Add with false means a duplicate key throws instead of
        /// overwriting.
        /// </summary>
        public void AddDomainTockenResponse(DomainTockenInfo domainTocken)
        {
            var realm = Realm.GetInstance();
            using (var trans = realm.BeginWrite())
            {
                realm.RemoveAll<DomainTockenInfo>();
                realm.Add(domainTocken,false);

                trans.Commit();
            }
        }

        /// <summary>
        /// First() throws InvalidOperationException when no DomainTockenInfo has been stored.
        /// </summary>
        public DomainTockenInfo GetDomainTockenInfo()
        {
            var realm = Realm.GetInstance();
            DomainTockenInfo result = realm.All<DomainTockenInfo>().First();
            return result;
        }
        

		
		/// <summary>
		/// Returns banners for the current tenant, sorted by Order. In custom mode the excluded ids
		/// are removed. Null is returned instead of an empty list.
		/// </summary>
		public List<Banner> FetchBanners()
		{
            var realm = Realm.GetInstance();
            var banners = realm.All<Banner>().Where(item => item.TenantId == App.TenantID).OrderBy(item => item.Order).ToList();
			if (banners.Any() && App.IsCustom)
			{
				if (App.ExcludeDataModel.banners.Count > 0)
				{
					foreach (int id in App.ExcludeDataModel.banners)
					{
						banners.RemoveAll(item => item.Id == id);
					}
				}
				    
			}
			if (banners.Any())
				return banners;
			else return null;
		}

		/// <summary>
		/// Looks up each active showcase link's product by id. A link whose product is not stored
		/// adds a null entry, and an empty list is returned when there are no links.
		/// </summary>
		public List<Product> FetchShowcaseItems(int showcaseId)
		{
			List < ShowcaseProduct> showcaseProduct = new List<ShowcaseProduct>();

			var realm = Realm.GetInstance();
			showcaseProduct = realm.All<ShowcaseProduct>().Where(item => item.IsActive == true && item.ShowcaseId == showcaseId).ToList();

			List<Product> products = new List<Product>();

			if (showcaseProduct.Any())
			{
				foreach(var product in showcaseProduct)
				{
					products.Add(GetProductById(product.ProductId));
				}
			}
			return products;
		}

		/// <summary>
		/// A new banner's Order is the total banner count plus one, counted across all tenants
		/// inside the open transaction. With 3 stored and two new banners, they get 4 and 5.
		/// Existing banners keep their Order, and every banner is assigned App.TenantID.
		/// </summary>
		public void InsertOrUpdateOfflineBanners(List<Banner> banners)
		{
			var realm = Realm.GetInstance();
			using (var trans = realm.BeginWrite())
			{
                foreach (var banner in banners)
                {
					var _banner = realm.Find<Banner>(banner.Id);
					if (_banner == null)
					{
						int totalBanners = realm.All<Banner>().Count() + 1;
						banner.Order = totalBanners;
					}
					else
					{
						banner.Order = _banner.Order;
					}
					banner.TenantId = App.TenantID;
					realm.Add(banner, true);
				}
				trans.Commit();
			}
		}

		/// <summary>
		/// Upserts every product by its primary key in one transaction.
		/// </summary>
		public void InsertOrUpdateOfflineB2CProducts(List<Product> _product)
		{
			var realm = Realm.GetInstance();
			using (var trans = realm.BeginWrite())
			{
				foreach (var product in _product)
				{
					var _products = realm.Find<Product>(product.ProductId);
                    realm.Add(product, true);
				}
				trans.Commit();
			}
		}

		/// <summary>
		/// Returns the current tenant's top-level categories (ParentId 0). B2C mode applies neither
		/// the IsActive filter nor sorting, while other modes keep active categories sorted by
		/// SortOrder. Custom-mode exclusions are then removed.
		/// </summary>
		public List<Category> FetchSiteCategories()
		{
			var realm = Realm.GetInstance();
			List<Category> _sitecategory;
			if (CommonUtils.GetInstance().IsB2C())
			{
                _sitecategory = realm.All<Category>().Where(item => item.TenantId == App.TenantID && item.ParentId == 0).ToList();
			}
            else
            {
                _sitecategory = realm.All<Category>().Where(item => item.ParentId == 0 && item.IsActive == true && item.TenantId == App.TenantID).OrderBy(item => item.SortOrder).ToList();
            }
            if (App.IsCustom && App.ExcludeDataModel.category.Count > 0)
			{
				foreach(int id in App.ExcludeDataModel.category)
				{
					_sitecategory.RemoveAll(item => item.CategoryId == id);
				}
			}
			return _sitecategory;
		}
	}
}
