/*
 * Builds GET URLs for the user, friend, message and gift calls of one remote service and queues
 * them on WebRequestManager. Each public method joins a path from GameCenterMethod with a secure
 * token computed from its arguments, then appends the same arguments as query values and escapes
 * most string values. StartRequest counts the requests in flight, so IsLoading stays true until
 * every one has answered. It also wraps the caller's handler so that handler runs after the count
 * drops. Replies arrive on the thread that calls WebRequestManager.Update, not on the thread that
 * started the request.
 */
#region

using System;
using System.Collections.Generic;
using Plugins.LorroBexCenter.Web;
using Plugins.GameCenter.Web;
using UnityUtils.Secure;

#endregion

namespace Plugins.GameCenter
{
    public static class GameCenterRequests
    {
        /// <summary>
        /// True from the first StartRequest until the number of unanswered requests falls back to
        /// zero. For example, two calls raise loadingsCount to 2; the first reply drops it to 1 and
        /// IsLoading stays true; only the second reply sets it to false. Errors and timeouts count
        /// as replies.
        /// </summary>
        public static bool IsLoading { get; private set; }

        public static void AcceptAllFrendRequests(int userId, EndWwwRequestHandler endWebRequestHandler)
        {
            // For userId 5 the URL becomes
            // {Server}/User/AcceptAllFrendRequests?secureToken=<token>&userId=5. The token is
            // built from the same userId that the query repeats.
            StartRequest(
                string.Format("{0}&userId={1}", GetPathWithSecureToken(GameCenterMethod.AcceptAllFrendRequests, userId),
                    userId), endWebRequestHandler);
        }

        public static void AcceptFrendsRequest(int userId, int frendId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(
                string.Format("{0}&userId={1}&frendId={2}",
                    GetPathWithSecureToken(GameCenterMethod.AcceptFrendsRequest, userId, frendId),
                    userId, frendId), endWebRequestHandler);
        }

        public static void DeleteAllSentUserCommands(int userId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(
                string.Format("{0}&userId={1}",
                    GetPathWithSecureToken(GameCenterMethod.DeleteAllSentUserCommands, userId),
                    userId), endWebRequestHandler);
        }

        public static void GetFrendRequests(int userId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(
                string.Format("{0}&userId={1}", GetPathWithSecureToken(GameCenterMethod.GetFrendRequests, userId),
                    userId), endWebRequestHandler);
        }

        public static void GetFrends(int userId, GameCenterUtils.Models.RequestStatus statusId,
            EndWwwRequestHandler endWebRequestHandler)
        {
            // The token receives the enum value itself, while the query writes its integer value.
            StartRequest(
                string.Format("{0}&userId={1}&statusId={2}",
                    GetPathWithSecureToken(GameCenterMethod.GetFrends, userId, statusId), userId,
                    (int) statusId), endWebRequestHandler);
        }

        public static void GetMessages(int userId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(
                string.Format("{0}&userId={1}",
                    GetPathWithSecureToken(GameCenterMethod.GetUserMessages, userId), userId), endWebRequestHandler);
        }

        public static void GetGifts(int recipientUserId, Web.EndWwwRequestHandler endWebRequestHandler)
        {
            // The id is sent under the query name recipientUserId, not userId.
            StartRequest(
                string.Format("{0}&recipientUserId={1}",
                    GetPathWithSecureToken(GameCenterMethod.GetListOfGiftForUser, recipientUserId),
                    recipientUserId), endWebRequestHandler);
        }

        public static void ChangeGiftsStatus(int giftId, int statusId, Web.EndWwwRequestHandler endWebRequestHandler)
        {
            // The query names are Id and status, while the token is built from giftId and statusId
            // in that order.
            StartRequest(
                string.Format("{0}&Id={1}&status={2}", GetPathWithSecureToken(GameCenterMethod.ChangeStatus, giftId, statusId),
                    giftId, statusId), endWebRequestHandler);
        }

        public static void CreateGift(int recipientUserId, int senderUserId, int categoryId, int productId, Web.EndWwwRequestHandler endWebRequestHandler)
        {
            // All four ids go into both the token and the query, in the same order.
            StartRequest(
                string.Format("{0}&recipientUserId={1}&senderUserId={2}&categoryId={3}&productId={4}",
                    GetPathWithSecureToken(GameCenterMethod.CreateGift, recipientUserId, senderUserId, categoryId, productId), recipientUserId,
                    senderUserId, categoryId, productId), endWebRequestHandler);
        }

        /// <summary>
        /// This overload requests the GetUserMessagesFromCache path and sends both toUserId and
        /// fromUserId.
        /// </summary>
        public static void GetMessages(int toUserId, int fromUserId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(
                string.Format("{0}&toUserId={1}&fromUserId={2}",
                    GetPathWithSecureToken(GameCenterMethod.GetUserMessagesFromCache, toUserId, fromUserId),
                    toUserId, fromUserId), endWebRequestHandler);
        }

        /// <summary>
        /// Only userProfileId and description feed the token; deviceName, pushToken, languageId and
        /// applicationName go into the query alone. A null pushToken is sent as an empty value. A
        /// null description, deviceName or applicationName makes Uri.EscapeDataString throw before
        /// anything is queued.
        /// </summary>
        public static void InitializeUser(int userProfileId, string description,
            EndWwwRequestHandler endWebRequestHandler, string deviceName = "", string pushToken = "",
            int languageId = 0, string applicationName = "")
        {
            // Logs the same URL that the next statement requests. The string is built twice, so
            // both format calls must change together.
            Logger.lol("GaneCenter InitializeUser = " + string.Format("{0}&userProfileId={1}&description={2}&deviceName={3}&pushToken={4}&languageId={5}&applicationName={6}",
                    GetPathWithSecureToken(GameCenterMethod.InitializeUser, userProfileId, description),
                    userProfileId, Uri.EscapeDataString(description), Uri.EscapeDataString(deviceName),
                    Uri.EscapeDataString(pushToken ?? string.Empty), languageId, Uri.EscapeDataString(applicationName)));
            StartRequest(
                string.Format("{0}&userProfileId={1}&description={2}&deviceName={3}&pushToken={4}&languageId={5}&applicationName={6}",
                    GetPathWithSecureToken(GameCenterMethod.InitializeUser, userProfileId, description),
                    userProfileId, Uri.EscapeDataString(description), Uri.EscapeDataString(deviceName),
                    Uri.EscapeDataString(pushToken ?? string.Empty), languageId, Uri.EscapeDataString(applicationName)),
                endWebRequestHandler);
        }

        public static void MarkMessagesAsDelivered(int userId, string messageIds,
            EndWwwRequestHandler endWebRequestHandler)
        {
            // A null or empty id list sends nothing: the handler is never called and IsLoading is
            // left unchanged.
            if (!string.IsNullOrEmpty(messageIds))
            {
                StartRequest(
                    string.Format("{0}&userId={1}&messageIds={2}",
                        GetPathWithSecureToken(GameCenterMethod.MarkMessagesAsDelivered, userId, messageIds),
                        userId, Uri.EscapeDataString(messageIds)), endWebRequestHandler);
            }
        }

        public static void RejectAllFrendRequests(int userId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(
                string.Format("{0}&userId={1}", GetPathWithSecureToken(GameCenterMethod.RejectAllFrendRequests, userId),
                    userId), endWebRequestHandler);
        }

        public static void RejectFrendsRequest(int userId, int frendId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(
                string.Format("{0}&userId={1}&frendId={2}",
                    GetPathWithSecureToken(GameCenterMethod.RejectFrendsRequest, userId, frendId), userId,
                    frendId), endWebRequestHandler);
        }

        public static void RemoveFromFrends(int userId, int frendId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(
                string.Format("{0}&userId={1}&frendId={2}",
                    GetPathWithSecureToken(GameCenterMethod.RemoveFromFrends, userId, frendId), userId,
                    frendId), endWebRequestHandler);
        }

        public static void SearchUsersBySomeText(string text, EndWwwRequestHandler endWebRequestHandler)
        {
            // The text is escaped for the query but passed raw to the token. A null text throws
            // from Uri.EscapeDataString.
            StartRequest(
                string.Format("{0}&text={1}", GetPathWithSecureToken(GameCenterMethod.SearchUsersBySomeText, text),
                    Uri.EscapeDataString(text)), endWebRequestHandler);
        }

        public static void SearchUsersByUserProfileIds(int userId, string userProfileIds, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(
                string.Format("{0}&userId={1}&userProfileIds={2}", GetPathWithSecureToken(GameCenterMethod.SearchUsersByUserProfileIds, userId, userProfileIds),
                    userId, Uri.EscapeDataString(userProfileIds)), endWebRequestHandler);
        }

        public static void SendAddToFrendsRequest(int askUserId, int requestedUserId, string message,
            EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(
                string.Format("{0}&askUserId={1}&requestedUserId={2}&message={3}",
                    GetPathWithSecureToken(GameCenterMethod.SendAddToFrendsRequest, askUserId, requestedUserId,
                        message), askUserId, requestedUserId, Uri.EscapeDataString(message)), endWebRequestHandler);
        }

        public static void SendAddToFrendsRequest(List<string> requestedFBUserId, string message, EndWwwRequestHandler endWebRequestHandler)
        {
            // Uses LorroBexCenterManager.MineUser.Id as askUserId and joins the id list with
            // GetStringFromList. The joined string is built once for the token and once for the
            // query, and it goes into the query as returned, without escaping.
            StartRequest(
                string.Format("{0}&askUserId={1}&requestedFBUserId={2}&message={3}",
                    GetPathWithSecureToken(GameCenterMethod.SendAddToFrendsRequestByFacebook, 
                                           LorroBexCenterManager.MineUser.Id, LorroBexCenterManager.GetStringFromList(requestedFBUserId), message), 
                                           LorroBexCenterManager.MineUser.Id, LorroBexCenterManager.GetStringFromList(requestedFBUserId), 
                                           Uri.EscapeDataString(message)), endWebRequestHandler);
        }

        public static void SendMessage(int fromUserId, int toUserId, string title, string message,
            GameCenterUtils.Models.MessageType messageType, EndWwwRequestHandler endWebRequestHandler)
        {
            // messageType is given to the token as the enum value and written into the query as
            // its integer.
            StartRequest(
                string.Format("{0}&fromUserId={1}&toUserId={2}&title={3}&message={4}&messageType={5}",
                    GetPathWithSecureToken(GameCenterMethod.SendMessage, fromUserId, toUserId, title, message,
                        messageType), fromUserId, toUserId, Uri.EscapeDataString(title),
                    Uri.EscapeDataString(message), (int) messageType), endWebRequestHandler);
        }

        public static void SendMessages(int fromUserId, string toUserIds, string title, string message,
            GameCenterUtils.Models.MessageType messageType, EndWwwRequestHandler endWebRequestHandler)
        {
            // A null or empty recipient list skips the request entirely, so the handler is never
            // called.
            if (!string.IsNullOrEmpty(toUserIds))
            {
                StartRequest(
                    string.Format("{0}&fromUserId={1}&toUserIdList={2}&title={3}&message={4}&messageType={5}",
                        GetPathWithSecureToken(GameCenterMethod.SendMessages, fromUserId, toUserIds, title, message,
                            messageType), fromUserId, Uri.EscapeDataString(toUserIds), Uri.EscapeDataString(title),
                        Uri.EscapeDataString(message), (int) messageType), endWebRequestHandler);
            }
        }

        public static void UpdateOrCreateUser(int userId, string fbUserId, string name, string description,
            EndWwwRequestHandler endWebRequestHandler)
        {
            // Calls the GetOrCreateUser path. fbUserId is written into the query unescaped, while
            // name and description are escaped.
            StartRequest(
                string.Format("{0}&userId={1}&fbuserId={2}&name={3}&description={4}",
                    GetPathWithSecureToken(GameCenterMethod.GetOrCreateUser, userId, fbUserId, name, description),
                    userId, fbUserId, Uri.EscapeDataString(name), Uri.EscapeDataString(description)),
                endWebRequestHandler);
        }

        /// <summary>
        /// Returns {Server}/{methodName}?secureToken={token} with nothing after it, which is why
        /// every caller's format string starts its own values with &amp;. SecureUtils computes the
        /// token from the raw, unescaped arguments in the order given. Each caller lists those
        /// arguments apart from its query values, so adding a query value means editing both lists.
        /// </summary>
        private static string GetPathWithSecureToken(string methodName, params object[] parameters)
        {
            return string.Format("{0}/{1}?secureToken={2}", Server, methodName,
                SecureUtils.GenerateSecureToken(parameters));
        }

        /// <summary>
        /// Every request goes out here as a GET with the 60-second timeout. WebRequestManager
        /// always receives this non-null lambda, so the counter drops on success, error and timeout
        /// alike. The caller's handler, if there is one, runs after IsLoading has been updated.
        /// </summary>
        private static void StartRequest(string url, EndWwwRequestHandler endWebRequestHandler)
        {
            IsLoading = true;
            loadingsCount++;
            WebRequestManager.AddWebRequest(url, RequestTimeoutSeconds, (sender, result) =>
            {
                loadingsCount--;
                if (loadingsCount <= 0)
                {
                    // Resets any count at or below zero to exactly zero, so the next request
                    // starts counting from a clean value.
                    loadingsCount = 0;
                    IsLoading = false;
                }
                if (endWebRequestHandler != null)
                {
                    endWebRequestHandler(sender, result);
                }
            });
        }

        /// <summary>
        /// Seconds, measured by WwwRequest in unscaled frame time, so a request still expires while
        /// the game's time scale is zero.
        /// </summary>
        private const int RequestTimeoutSeconds = 60;

        /// <summary>
        /// Base address that every GameCenterMethod path is appended to.
        /// </summary>
        private const string Server = "https://game-service.example/UserService.svc";

        /// <summary>
        /// Number of unanswered requests. StartRequest increments it on the caller's thread, and
        /// the reply lambda decrements it on the thread running WebRequestManager.Update.
        /// </summary>
        private static int loadingsCount;
    }
}
