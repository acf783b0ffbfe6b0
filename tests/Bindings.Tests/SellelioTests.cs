/*
 * Drives the chat SDK binding the way the app opens support chat. A config with gallery selection
 * enabled goes to Init, and the shared user gets a first name. ShowConversations then queues its
 * work on the main queue, which RunUntilIdle drains. Afterwards the Java-side singleton for the
 * same context must hold the config and the name. The newest conversations activity must show that
 * name in the first child of its decor view.
 */
using System.Linq;
using Android.App;
using Android.StandIn;
using Android.Widget;
using Com.Sellelio.Consumer.Sdk;
using Xunit;

namespace Bindings.Tests
{
    /// <summary>
    /// The support chat through 001's binding, with the calls that the app's Utils.ShowChat makes.
    /// </summary>
    public class SellelioTests
    {
        [Fact]
        public void ShowChatGivesTheJavaSideTheConfigAndUserAndOpensAChatNamingTheUser()
        {
            var context = new Application();

            SellelioConfig sellelioConfig = new SellelioConfig("app-id", "app-key");
            sellelioConfig.SetGallerySelectionEnabled(true);
            Sellelio.GetInstance(context).Init(sellelioConfig);
            SellelioUser sellelioUser = Sellelio.GetInstance(context).User;
            sellelioUser.SetFirstName("Asha");
            Sellelio.ShowConversations(context);
            MainQueue.RunUntilIdle();

            var javaSide = com.sellelio.consumer.sdk.Sellelio.GetInstance(context);
            Assert.Equal("app-id", javaSide.Config.AppId);
            Assert.Equal("app-key", javaSide.Config.AppKey);
            Assert.True(javaSide.Config.GallerySelectionEnabled);
            Assert.Equal("Asha", javaSide.GetUser().FirstName);
            // Reading User again returns the same wrapper object that was changed above.
            Assert.Same(sellelioUser, Sellelio.GetInstance(context).User);
            Activity chat = Host.Activities.OfType<com.sellelio.consumer.sdk.ConversationsActivity>().Last();
            Assert.Contains("Asha", ((TextView)((Android.Views.ViewGroup)chat.Window.DecorView).GetChildAt(0)).Text);
        }
    }
}
