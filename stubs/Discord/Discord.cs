// Stand-in for the Discord Game SDK and the Discord client behind it, not the SDK: the client keeps
// the activity that the game sets, prints it when it changes, and answers each update with Ok when
// RunCallbacks delivers the queued results.
using System;
using System.Collections.Generic;

namespace Discord
{
    public enum CreateFlags { NoRequireDiscord = 1 }

    public enum Result { Ok }

    public struct ActivityAssets
    {
        public string LargeImage, LargeText, SmallImage, SmallText;
    }

    public struct ActivityTimestamps
    {
        public long Start;
    }

    public struct Activity
    {
        public string State, Details;
        public ActivityAssets Assets;
        public ActivityTimestamps Timestamps;
    }

    public class Discord : IDisposable
    {
        readonly ActivityManager activities = new ActivityManager();

        public Discord(long clientId, ulong flags) { }

        public ActivityManager GetActivityManager() => activities;

        public void RunCallbacks() => activities.Deliver();

        public void Dispose() => activities.Clear();
    }

    public class ActivityManager
    {
        public delegate void UpdateActivityHandler(Result result);

        readonly Queue<UpdateActivityHandler> results = new Queue<UpdateActivityHandler>();
        string current;

        public void UpdateActivity(Activity activity, UpdateActivityHandler callback)
        {
            string shown = activity.Details + (activity.State == null ? "" : " / " + activity.State) + " [" + activity.Assets.LargeImage + "]";
            if (shown != current)
                UnityEngine.Engine.Output.WriteLine("discord: " + shown);
            current = shown;
            results.Enqueue(callback);
        }

        internal void Deliver()
        {
            while (results.Count > 0)
                results.Dequeue()(Result.Ok);
        }

        internal void Clear()
        {
            results.Clear();
            current = null;
        }
    }
}
