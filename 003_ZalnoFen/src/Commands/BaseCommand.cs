/*
 * Common base for the command types. It holds the ActionType and Action tags plus a set of public
 * callback delegates. Each delegate takes an APIResponseStatus and a string, followed by extra
 * values that differ per delegate, and a caller assigns the one it needs on the command.
 */
using System;
using System.Runtime.CompilerServices;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;

namespace ZalnoFen.Commands
{
    public class BaseCommand : ICommands
    {
        public System.Action<APIResponseStatus,String> callbackListener;
        public System.Action<APIResponseStatus, String, Int32> toggleFavouriteCallbackListener;
        public System.Action<APIResponseStatus,String> responseCallbackListener;
        public System.Action<APIResponseStatus, String, DashboardEventType> dashboardCallbackListener;
        public System.Action<APIResponseStatus, String, String, String> callbackListenercreatepassword;
        public System.Action<APIResponseStatus,String,String,String,Model.Tocken> callbackListenerToLinkUser;
        public System.Action<APIResponseStatus, String,String,String,String,String> callbackListenerverifyOTP;
       
        public BaseCommand()
        {
        }

        /// <summary>
        /// Subclasses that set these in their constructor mark themselves CLICK; the others leave
        /// both at their enum defaults.
        /// </summary>
        public ActionType ActionType { get; set; }
        public Commands.Action Action { get; set; }
    }
}
