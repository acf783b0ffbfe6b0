// Stand-in device: one run of the app (002) on the Android stand-in against the LMS stand-in, driven by commands.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.StandIn;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.BottomNavigation;
using Google.Android.Material.Tabs;
using LmsServer;

namespace Device
{
    /// <summary>
    /// The LMS stand-in, the app started from its launcher, and the commands a user gives. Every call runs on the
    /// device's own main thread, and after each the main queue runs until idle. One per process, as the stand-in OS is.
    /// </summary>
    public sealed class Session : IDisposable
    {
        static Session current;

        readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        readonly StringBuilder errors = new StringBuilder();
        readonly Thread main;
        volatile bool blocked;

        Session()
        {
            main = new Thread(() =>
            {
                MainQueue.Attach();
                foreach (var action in work.GetConsumingEnumerable())
                {
                    action();
                }
            }) { IsBackground = true, Name = "main" };
            main.Start();
        }

        public ServerHandle Server { get; private set; }

        /// <summary>The main queue's quiet time after each command, in milliseconds.</summary>
        public int QuietMillis { get; set; } = 500;

        /// <summary>
        /// Starts the LMS stand-in on a free loopback port, points the backend setting at it, creates the app's
        /// [Application] class, starts the activity marked MainLauncher and runs the main queue. A second call gives
        /// the running session. Throws InvalidOperationException when the app has no launcher.
        /// </summary>
        public static Session Start(Assembly app = null)
        {
            if (current != null)
            {
                return current;
            }
            app = app ?? Assembly.Load(new AssemblyName("lorvora.Droid"));
            var types = AppTypes(app);
            var launcher = types.FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            if (launcher == null)
            {
                throw new InvalidOperationException("No activity is marked MainLauncher in " + app.GetName().Name + ".");
            }
            var application = types.FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.GetCustomAttribute<ApplicationAttribute>() != null);
            var session = new Session();
            session.Server = LmsServer.Server.Start("http://127.0.0.1:0");
            Environment.SetEnvironmentVariable(ZalnoFen.CommonUtils.BACKEND_URL_VARIABLE, session.Server.BaseUrl);
            // The device runs the app's test build: the QA environment, which fetches the start-up (guest) token.
            ZalnoFen.App.Environment = ZalnoFen.Enumerations.AppEnvironment.QA;
            // The phone receives the SMS that the server sends with each one-time password.
            session.Server.State.OtpIssued += (userId, code) => MainQueue.Post(() => ReceiveSms("Your code is " + code, 50));
            session.OnMain(() =>
            {
                Context context = application != null ? Host.StartApplication(application) : Android.App.Application.Context;
                Host.StartActivity(context, new Intent(context, launcher).SetAction(Intent.ActionMain));
            });
            current = session;
            return session;
        }

        /// <summary>An SMS reaches the phone: the app's SMS retriever, which the code screen starts once the code is sent,
        /// takes it; it is offered every 100 ms, as many times as given.</summary>
        static void ReceiveSms(string message, int tries)
        {
            if (!Google.StandIn.GoogleServices.DeliverSms(message) && tries > 0)
            {
                MainQueue.Post(() => ReceiveSms(message, tries - 1), 100);
            }
        }

        static Type[] AppTypes(Assembly app)
        {
            try
            {
                return app.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null).ToArray();
            }
        }

        /// <summary>Runs the work on the main thread (at once when called there), then the main queue until idle; the app's
        /// uncaught errors are kept for the next output. Throws TimeoutException when the app holds the main thread.</summary>
        public T OnMain<T>(Func<T> call, int quietMillis = -1)
        {
            T result = default;
            Exception failure = null;
            Action run = () =>
            {
                try
                {
                    result = call();
                }
                catch (Exception e)
                {
                    failure = e;
                }
                Drain(quietMillis < 0 ? QuietMillis : quietMillis);
            };
            if (Thread.CurrentThread == main)
            {
                run();
            }
            else
            {
                if (blocked)
                {
                    throw new TimeoutException("The app blocks the device's main thread.");
                }
                var done = new ManualResetEventSlim();
                work.Add(() =>
                {
                    run();
                    done.Set();
                });
                // Each drain ends within its bounds; a main thread that does not come back is held by the app.
                if (!done.Wait(TimeSpan.FromMinutes(5)))
                {
                    blocked = true;
                    throw new TimeoutException("The app blocks the device's main thread.");
                }
            }
            if (failure != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
            }
            return result;
        }

        public void OnMain(Action call, int quietMillis = -1)
        {
            OnMain<object>(() =>
            {
                call();
                return null;
            }, quietMillis);
        }

        void Drain(int quietMillis)
        {
            for (int crashes = 0; crashes < 20; crashes++)
            {
                try
                {
                    MainQueue.RunUntilIdle(quietMillis);
                    return;
                }
                catch (Exception e)
                {
                    lock (errors)
                    {
                        errors.AppendLine("app error: " + Describe(e));
                    }
                }
            }
        }

        static string Describe(Exception e)
        {
            e = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
            string at = e.StackTrace?.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Contains("lorvora.Droid") || l.Contains("ZalnoFen"));
            return e.GetType().Name + ": " + e.Message + (at == null ? string.Empty : " (" + at + ")");
        }

        /// <summary>The screen: the shown windows from the bottom up, with the app's errors since the last output first.</summary>
        public string Screen()
        {
            string screen;
            try
            {
                screen = OnMain(() => Device.Screen.Render(), 0);
            }
            catch (TimeoutException e)
            {
                screen = "error: " + e.Message + Environment.NewLine;
            }
            lock (errors)
            {
                screen = errors + screen;
                errors.Clear();
            }
            return screen;
        }

        /// <summary>Runs one command line; gives the screen after it, or a one-line error, or null for quit.</summary>
        public string Run(string line)
        {
            var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return Screen();
            }
            if (words[0] == "quit")
            {
                return null;
            }
            string error = null;
            try
            {
                error = OnMain(() => Execute(words, line), words[0] == "wait" ? WaitMillis(words) : -1);
            }
            catch (Exception e)
            {
                lock (errors)
                {
                    errors.AppendLine("app error: " + Describe(e));
                }
            }
            return error != null ? "error: " + error : Screen();
        }

        static int WaitMillis(string[] words)
        {
            return words.Length > 1 && int.TryParse(words[1], out int ms) ? ms : 3000;
        }

        string Execute(string[] words, string line)
        {
            string Rest(int from) => string.Join(" ", words.Skip(from));
            switch (words[0])
            {
                case "screen":
                case "wait":
                    return null;
                case "click":
                    return Need(words, 2) ?? WithView(words[1], Click);
                case "text":
                    return Need(words, 2) ?? WithView(words[1], v => v is TextView text ? Set(text, TextAfter(line, 2)) : words[1] + " is not a text field");
                case "item":
                    return Need(words, 3) ?? (!int.TryParse(words[2], out int position) ? "not a position: " + words[2] : WithView(words[1], v => Item(v, position)));
                case "menu":
                    return Need(words, 2) ?? Menu(words[1]);
                case "button":
                    return Need(words, 2) ?? Button(words[1]);
                case "back":
                    Host.Back();
                    return null;
                case "background":
                case "foreground":
                    Host.SetBackground(words[0] == "background");
                    return null;
                case "network":
                    return words.Length == 2 && (words[1] == "on" || words[1] == "off") ? Do(() =>
                    {
                        // The LMS stand-in is reachable only while the device has a network.
                        Server.State.Unreachable = words[1] == "off";
                        Host.SetNetworkConnected(words[1] == "on");
                    }) : "usage: network off|on";
                case "bandwidth":
                    return words.Length == 3 && long.TryParse(words[1], out long bytes) && bytes >= 0 && long.TryParse(words[2], out long ms) && ms > 0
                        ? Do(() => Host.SetLinkSpeed(bytes, ms))
                        : "usage: bandwidth <bytes> <ms>";
                case "sms":
                    return Need(words, 2) ?? (Google.StandIn.GoogleServices.DeliverSms(TextAfter(line, 1)) ? null : "no SMS retriever is waiting for a message");
                case "push":
                    return Need(words, 3) ?? (Google.StandIn.GoogleServices.Push(words[1], Rest(2)) ? null : "the app has no messaging service for FCM");
                case "firestore":
                    return Need(words, 3) ?? (Google.StandIn.GoogleServices.SetDocument(words[1], TextAfter(line, 2)) ? null : "the app does not listen to " + words[1]);
                case "lms":
                    return Operator.Run(Server.State, words);
                default:
                    return "unknown command: " + words[0];
            }
        }

        static string Need(string[] words, int count)
        {
            return words.Length >= count ? null : "too few words for " + words[0];
        }

        static string Do(Action action)
        {
            action();
            return null;
        }

        /// <summary>The line after its first words, spaces kept.</summary>
        static string TextAfter(string line, int skip)
        {
            string rest = line.TrimStart();
            for (int i = 0; i < skip; i++)
            {
                int space = rest.IndexOf(' ');
                rest = space < 0 ? string.Empty : rest.Substring(space + 1).TrimStart();
            }
            return rest;
        }

        static string Set(TextView text, string value)
        {
            text.Text = value;
            return null;
        }

        static string WithView(string idName, Func<View, string> action)
        {
            int id = ResourceTable.IdOf("Id", idName);
            if (id == 0)
            {
                return "unknown id: " + idName;
            }
            var view = Device.Screen.Find(id, out bool underDialog);
            return view != null ? action(view) : underDialog ? idName + " is under the open dialog" : "no view " + idName + " on the screen";
        }

        static string Click(View view)
        {
            if (view is SwipeRefreshLayout refresh)
            {
                refresh.PerformRefresh();
                return null;
            }
            // A check box or switch toggles on a click even when nothing listens.
            return view.PerformClick() || (view is CompoundButton && view.Enabled) ? null : (view.Enabled ? "nothing takes the click on " : "disabled: ") + ResourceTable.NameOf(view.Id).name;
        }

        static string Item(View view, int position)
        {
            switch (view)
            {
                case AdapterView list when position >= 0 && position < list.ChildCount:
                    long id = (list as AbsListView)?.Adapter?.GetItemId(position) ?? position;
                    return list.PerformItemClick(list.GetChildAt(position), position, id) ? null : "nothing takes the item click";
                case RecyclerView recycler when recycler.FindViewHolderForAdapterPosition(position) is RecyclerView.ViewHolder holder:
                    return Tap(holder.ItemView) ? null : "nothing takes the click on item " + position;
                case ViewPager pager when position >= 0 && position < (pager.Adapter?.Count ?? 0):
                    pager.SetCurrentItem(position, false);
                    return null;
                case TabLayout tabs when tabs.GetTabAt(position) != null:
                    tabs.GetTabAt(position).Select();
                    return null;
                case BottomNavigationView navigation when position >= 0 && position < navigation.Menu.Size():
                    navigation.SelectedItemId = navigation.Menu.GetItem(position).ItemId;
                    return null;
                case AdapterView:
                case RecyclerView:
                case ViewPager:
                case TabLayout:
                case BottomNavigationView:
                    return "no item " + position;
                default:
                    return ResourceTable.NameOf(view.Id).name + " is not a list";
            }
        }

        /// <summary>A tap on a row: the row takes it if it listens, else the first view in it that does.</summary>
        static bool Tap(View view)
        {
            if (view.Visibility != ViewStates.Visible)
            {
                return false;
            }
            if (view.PerformClick())
            {
                return true;
            }
            var group = view as ViewGroup;
            for (int i = 0; group != null && i < group.ChildCount; i++)
            {
                if (Tap(group.GetChildAt(i)))
                {
                    return true;
                }
            }
            return false;
        }

        static string Menu(string idName)
        {
            int id = ResourceTable.IdOf("Id", idName);
            var activity = Host.TopActivity;
            var item = id == 0 ? null : activity?.OptionsMenu?.FindItem(id);
            if (item == null)
            {
                return id == 0 ? "unknown id: " + idName : "no menu item " + idName;
            }
            activity.SelectMenuItem(item);
            return null;
        }

        static string Button(string which)
        {
            var window = Device.Screen.Shown().LastOrDefault(w => w.Buttons.ContainsKey(which));
            if (window == null)
            {
                return "no " + which + " button on the screen";
            }
            window.Buttons[which].click();
            return null;
        }

        /// <summary>Stops the LMS stand-in and removes the app's files.</summary>
        public void Dispose()
        {
            Server?.Stop();
            try
            {
                Directory.Delete(Host.DataDir, true);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
