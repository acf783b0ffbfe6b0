// Stand-in (Mono.Android): Android.OS.AsyncTask<TParams, TProgress, TResult>; OnPreExecute and OnPostExecute on the main
// queue, RunInBackground on a worker thread.
using System.Threading.Tasks;
using Android.StandIn;

namespace Android.OS
{
    public abstract class AsyncTask<TParams, TProgress, TResult> : AsyncTask
    {
        public AsyncTask<TParams, TProgress, TResult> Execute(params TParams[] @params)
        {
            MainQueue.RunOrPost(() =>
            {
                OnPreExecute();
                // Each task gets its own pool thread, so tasks can overlap; Android's Execute runs
                // them one at a time.
                Task.Run(() =>
                {
                    var result = RunInBackground(@params);
                    MainQueue.Post(() => OnPostExecute(result));
                });
            });
            return this;
        }

        protected virtual void OnPreExecute()
        {
        }

        protected abstract TResult RunInBackground(params TParams[] @params);

        protected virtual void OnPostExecute(TResult result)
        {
        }
    }
}
