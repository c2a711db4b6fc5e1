/*
 * Queues web requests from any thread and runs them from one thread that must call Update
 * regularly, such as once per frame. Each Update turns queued WebRequestData into WwwRequest
 * objects, advances every active request, then runs the actions that background threads left
 * behind. Request handlers and those actions therefore run on whichever thread calls Update. Each
 * of the three lists is guarded by locking the list itself.
 */
#region

using System;
using System.Collections.Generic;
using System.Threading;

#endregion

namespace Plugins.LorroBexCenter.Web
{
    using Plugins.GameCenter.Web;

    public static class WebRequestManager
    {
        /// <summary>
        /// Logs the URL and the body, then queues the request; nothing is sent before the next
        /// Update.
        /// </summary>
        public static void AddWebRequest(string url, string postData, int timeoutSeconds,
            EndWwwRequestHandler endWebRequestHandler, bool noCache = true)
        {
            Logger.lol(url);
            Logger.lol(postData);
            lock (WwwQueuedRequests)
            {
                WwwQueuedRequests.Add(new WebRequestData(url, postData, timeoutSeconds, endWebRequestHandler));
            }
        }

        /// <summary>
        /// GET variant; unlike the POST overload, it logs nothing.
        /// </summary>
        public static void AddWebRequest(string url, int timeoutSeconds, EndWwwRequestHandler endWebRequestHandler)
        {
            lock (WwwQueuedRequests)
            {
                WwwQueuedRequests.Add(new WebRequestData(url, timeoutSeconds, endWebRequestHandler));
            }
        }

        /// <summary>
        /// Starts a new thread on every call. The follow-up is queued only after action returns, so
        /// if action throws, the follow-up is never queued. It then runs on the thread calling
        /// Update.
        /// </summary>
        public static void InvokeInBackgroundThread(Action action, Action actionToInvokeInMainThread = null)
        {
            new Thread(
                () =>
                {
                    if (action != null)
                    {
                        action();
                    }

                    if (actionToInvokeInMainThread != null)
                    {
                        lock (MainThreadActions)
                        {
                            MainThreadActions.Add(actionToInvokeInMainThread);
                        }
                    }
                }).Start();
        }

        /// <summary>
        /// Runs action on the background thread every interval milliseconds, counted in 100 ms
        /// sleeps. For example, interval 1000 runs it after every 10 sleeps, while any interval of
        /// 100 or less runs it after every sleep. The predicate is checked before each sleep and
        /// again right after it, so action is skipped once that check reports stop. If the
        /// predicate is true from the start, only the finishing action is queued.
        /// </summary>
        public static void InvokeInBackgroundThreadByTimer(Action action, int interval, Func<bool> stopTimerPredicate,
            Action actionToInvokeInMainThreadWhenTimerFinished = null)
        {
            InvokeInBackgroundThread(
                () =>
                {
                    var passedTime = 0;
                    while (!stopTimerPredicate())
                    {
                        passedTime += 100;
                        Thread.Sleep(100);
                        if (stopTimerPredicate())
                        {
                            break;
                        }

                        if (passedTime >= interval)
                        {
                            passedTime = 0;
                            action();
                        }
                    }

                    if (actionToInvokeInMainThreadWhenTimerFinished != null)
                    {
                        lock (MainThreadActions)
                        {
                            MainThreadActions.Add(actionToInvokeInMainThreadWhenTimerFinished);
                        }
                    }
                });
        }

        public static void Update()
        {
            // Queued requests are started before progress is checked, so a request added before
            // this call gets its first check in the same call. Actions run last.
            AddQueuedRequests();
            UpdateRequests();
            InvokeActionsInMainThread();
        }


        private static void AddQueuedRequests()
        {
            // Locks are taken in the order queue, then active list. RequestDone is subscribed
            // after the constructor's own handlers, so the caller's handler runs before the
            // request is removed.
            lock (WwwQueuedRequests)
            {
                if (WwwQueuedRequests.Count > 0)
                {
                    foreach (var wwwQueuedRequest in WwwQueuedRequests)
                    {
                        lock (WwwRequests)
                        {
                            var wwwRequest = new WwwRequest(wwwQueuedRequest);
                            wwwRequest.OnRequestDone += RequestDone;
                            wwwRequest.OnRequestError += RequestDone;

                            WwwRequests.Add(wwwRequest);
                        }
                    }

                    // Clearing after the loop avoids changing the list while it is being
                    // enumerated. Adders on other threads wait on the lock until this point.
                    WwwQueuedRequests.Clear();
                }
            }
        }

        private static void InvokeActionsInMainThread()
        {
            // Actions run while the lock is held, so background threads adding actions wait until
            // all of them finish. A failing action is logged and the rest still run, and every
            // action, including a failed one, is cleared afterwards.
            lock (MainThreadActions)
            {
                foreach (var action in MainThreadActions)
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        Logger.lol(string.Format("InvokeActionsInMainThread error:{0}\n{1}", e.GetBaseException().Message,
                            e.StackTrace));
                    }
                }

                MainThreadActions.Clear();
            }
        }

        /// <summary>
        /// Attached to both events, so every outcome removes the request. It is called from inside
        /// UpdateRequests, which already holds this lock; Monitor locks are reentrant on the same
        /// thread, so this does not deadlock.
        /// </summary>
        private static void RequestDone(WwwRequest request, string result)
        {
            lock (WwwRequests)
            {
                WwwRequests.Remove(request);
            }
        }

        private static void UpdateRequests()
        {
            lock (WwwRequests)
            {
                if (WwwRequests.Count > 0)
                {
                    // Iterates over a copy because RequestDone removes finished requests from
                    // WwwRequests during the loop.
                    foreach (var wwwRequest in WwwRequests.ToArray())
                    {
                        wwwRequest.CheckProgress();
                    }
                }
            }
        }

        /// <summary>
        /// Follow-up actions from background threads, waiting for the next Update.
        /// </summary>
        private static readonly List<Action> MainThreadActions = new List<Action>();

        /// <summary>
        /// Requests added since the last Update; WwwRequest objects are created only inside Update.
        /// </summary>
        private static readonly List<WebRequestData> WwwQueuedRequests = new List<WebRequestData>();

        /// <summary>
        /// Requests in flight, each checked on every Update until its done or error event removes
        /// it.
        /// </summary>
        private static readonly List<WwwRequest> WwwRequests = new List<WwwRequest>();
    }
}
