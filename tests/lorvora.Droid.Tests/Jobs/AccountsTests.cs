using Xunit;
using ZalnoFen;
using ZalnoFen.Model;
using ZalnoFen.offline;

namespace lorvora.Droid.Tests.Jobs
{
    /// <summary>
    /// Job 25's linked accounts: from the More tab's accounts list ravi (Northwind) links asha's Riverside
    /// account by signing in to it, switches to it and unlinks from the manage list.
    /// </summary>
    [Collection("Device")]
    public class AccountsTests
    {
        readonly DeviceFixture device;

        public AccountsTests(DeviceFixture device)
        {
            this.device = device;
        }

        LmsServer.ServerState Server => device.Session.Server.State;

        [Fact]
        public void LinkSwitchToAndUnlinkAnAccount()
        {
            device.Home();
            string accounts = Accounts();
            Assert.Contains("TextView txt_message \"Link your IXBELIX account\"", accounts);
            Assert.DoesNotContain("lay_manage_account", accounts);
            try
            {
                accounts = Link();
                Assert.Contains("linked users 1003 and 2001", Server.LogLines);
                Assert.Equal("1003", App.UserId);
                Assert.Matches("TextView account_userinfo \"ravi.kumar@northwind.example\"\\s+TextView account_username_firstletter \"R\"\\s+"
                    + "ImageView img_active_account\\s+TextView txt_message \"Northwind City Hospital\"\\s+LinearLayout accounts_linked_item\\s+"
                    + "TextView account_userinfo \"asha.rao@riverside.example\"\\s+TextView account_username_firstletter \"A\"\\s+TextView txt_message \"Asha Rao\"", accounts);
                Assert.Contains("View lay_manage_account", accounts);

                string home = device.Run("item accounts_recycler 1");
                Assert.Contains("TextView dashboard_username \"Welcome Asha\"", home);
                Assert.Equal(("2001", "t-riverside"), (App.UserId, App.TenantID));
                Assert.True(DBService.GetDB().GetAccount("t-riverside").Active);

                Accounts();
                device.Run("item accounts_recycler 3");
                string manage = device.Run("item accounts_recycler 0");
                Assert.Contains("unlinked users 2001 and 1003", Server.LogLines);
                Assert.DoesNotContain("Northwind City Hospital", manage);
                Account northwind = DBService.GetDB().GetAccount("t-northwind");
                Assert.Equal((0, null), (northwind.LinkStatus, northwind.Tocken));
            }
            finally
            {
                Forget();
            }
        }

        /// <summary>An unlink that the server refuses (the link is gone there) shows its answer and keeps the account.</summary>
        [Fact]
        public void AnUnlinkTheServerRefusesKeepsTheAccount()
        {
            device.Home();
            Accounts();
            try
            {
                Link();
                lock (Server.Sync)
                {
                    Server.Links.Clear();
                }
                device.Run("item accounts_recycler 3");
                string screen = device.Run("item accounts_recycler 0");
                Assert.Contains("These accounts are not linked.", screen);
                Assert.Equal(1, DBService.GetDB().GetAccount("t-riverside").LinkStatus);
                Assert.Contains("TextView txt_message \"Asha Rao\"", screen);
            }
            finally
            {
                Forget();
            }
        }

        /// <summary>The accounts list, reached from the More tab.</summary>
        string Accounts()
        {
            ReportsTests.More(device);
            return device.Run("item settings_recycler 4");
        }

        /// <summary>Links asha's Riverside account (the list's second row) and gives the accounts list after it.</summary>
        string Link()
        {
            device.Run("item accounts_recycler 1");
            device.Run("text edtUserName asha");
            device.Run("text edtPassword Asha@123");
            device.Run("click btnLogin");
            return Accounts();
        }

        /// <summary>Drops the links on the server and signs every account out, so the next sign-in is a first one.</summary>
        void Forget()
        {
            lock (Server.Sync)
            {
                Server.Links.Clear();
            }
            device.SignOut();
            device.Session.OnMain(() => DBService.GetDB().GetLoggedInAccounts().ForEach(account =>
            {
                DBService.GetDB().SetActiveAccount(account);
                DBService.GetDB().AddAccount(null);
            }));
        }
    }
}
