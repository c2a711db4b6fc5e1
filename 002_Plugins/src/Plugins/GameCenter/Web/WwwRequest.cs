/*
 * Wraps one Unity WWW download or upload and turns it into a single done or error callback. The
 * owner must call CheckProgress repeatedly, as WebRequestManager.Update does. Each call adds
 * unscaled frame time; once the WWW reports done, it reads the text or error, raises the matching
 * event and drops the WWW so no further events fire. A request still running past its timeout is
 * dropped with an error text instead. WaitResult lets another thread block until one of these
 * outcomes sets the result.
 */
#region

using System;
using System.Text;
using System.Threading;
using UnityEngine;

#endregion

namespace Plugins.GameCenter.Web
{
    public class WwwRequest
    {
        /// <summary>
        /// Both events start with an empty delegate, so raising them never hits a null delegate.
        /// </summary>
        public event EndWwwRequestHandler OnRequestDone = delegate { };

        /// <summary>
        /// This default handler is subscribed before any other, so Error is already set, and
        /// HasError true, when later error handlers run.
        /// </summary>
        public event EndWwwRequestHandler OnRequestError = delegate(WwwRequest sender, string error)
        {
            sender.Error = error;
        };

        /// <summary>
        /// Attaches the caller's handler to both events, so it receives either the body or the
        /// error text. A null or empty PostData makes a GET; otherwise the body is encoded as UTF-8
        /// and sent as POST.
        /// </summary>
        public WwwRequest(WebRequestData webRequestData)
        {
            result = string.Empty;
            timeout = webRequestData.TimeoutSeconds;
            if (webRequestData.EndWebRequestHandler != null)
            {
                OnRequestDone += webRequestData.EndWebRequestHandler;
                OnRequestError += webRequestData.EndWebRequestHandler;
            }

            www = string.IsNullOrEmpty(webRequestData.PostData)
                ? new WWW(webRequestData.Url)
                : new WWW(webRequestData.Url, Encoding.UTF8.GetBytes(webRequestData.PostData));
        }

        /// <summary>
        /// This constructor and the next attach no handlers, so the caller subscribes afterwards or
        /// uses WaitResult.
        /// </summary>
        public WwwRequest(string url, int timeout = DefaultTimeout)
        {
            result = string.Empty;
            this.timeout = timeout;
            this.www = new WWW(url);
        }

        public WwwRequest(string url, byte[] postData, int timeout = DefaultTimeout)
        {
            result = string.Empty;
            this.timeout = timeout;
            this.www = new WWW(url, postData);
        }

        public string Error { get; private set; }

        public bool HasError
        {
            // Error stays set after www has been nulled, so HasError still reports it after
            // completion.
            get { return !string.IsNullOrEmpty(Error); }
        }

        private bool IsDone
        {
            // Turns false once www is cleared, so a finished request is never processed twice.
            get { return www != null && www.isDone; }
        }

        public void CheckProgress()
        {
            // Unscaled time keeps the timeout running even at time scale zero. At about 60 frames
            // per second, a 10-second timeout takes roughly 600 calls.
            requestTime += Time.unscaledDeltaTime;
            if (IsDone)
            {
                try
                {
                    // An empty error string counts as success, even when the body is empty.
                    if (string.IsNullOrEmpty(www.error))
                    {
                        result = www.text;
                        OnRequestDone(this, result);
                    }
                    else
                    {
                        result = www.error;
                        OnRequestError(this, result);
                    }
                }
                catch (Exception e)
                {
                    // If a done handler throws, the error event fires next with "WwwRequest
                    // Error:" text, so a handler attached to both events can be called twice for
                    // one request.
                    Logger.lol(string.Format("StackTrace for '{0}':\n{1}", e.Message, e.StackTrace));
                    result = "WwwRequest Error:" + e.GetBaseException().Message;
                    OnRequestError(this, result);
                }
                finally
                {
                    // Clearing www whatever the outcome stops both the done branch and the timeout
                    // branch from running again.
                    www = null;
                }
            }
            else if (www != null && requestTime > timeout)
            {
                // Checked only while www is still set, and only when the elapsed time strictly
                // exceeds the timeout. www is cleared before the error event, so handlers already
                // see the request as finished.
                result = "Web request timeout.";
                www = null;
                OnRequestError(this, result);
            }
        }

        /// <summary>
        /// This blocks the calling thread until a result or error text is set, so it must not be
        /// called on the thread that runs CheckProgress. It also returns once the request has
        /// finished with an empty response body.
        /// </summary>
        public string WaitResult()
        {
            while (string.IsNullOrEmpty(result) && www != null)
            {
                Thread.Sleep(100);
            }

            return result;
        }

        private const int DefaultTimeout = 10;

        /// <summary>
        /// Timeout in seconds, compared against requestTime.
        /// </summary>
        private readonly int timeout = DefaultTimeout;

        /// <summary>
        /// Holds the body, the error text or the timeout text; WaitResult polls it.
        /// </summary>
        [SerializeField] private string result = string.Empty;

        /// <summary>
        /// Seconds counted from the first CheckProgress call, not from construction.
        /// </summary>
        private float requestTime;

        private WWW www;
    }
}
