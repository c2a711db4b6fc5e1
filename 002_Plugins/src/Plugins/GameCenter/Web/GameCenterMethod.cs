/*
 * Holds the User, Message and Gift paths of the remote user service as constants in
 * "Controller/Action" form. GameCenterRequests appends one of them after its server base address
 * to form each request URL. The two literals join into a single compile-time constant, so each
 * value can also be used in switch cases and attribute arguments.
 */
namespace Plugins.GameCenter.Web
{
    public class GameCenterMethod
    {
        public GameCenterMethod()
        {
        }

        //~~~ User ~~~
        public const string AcceptAllFrendRequests = "User/" + "AcceptAllFrendRequests";
        public const string AcceptFrendsRequest = "User/" + "AcceptFrendsRequest";
        public const string GetFrendRequests = "User/" + "GetFrendRequests";
        public const string GetFrends = "User/" + "GetFrends";
        /// <summary>
        /// GameCenterRequests.UpdateOrCreateUser requests this path, so the method name and the
        /// path differ.
        /// </summary>
        public const string GetOrCreateUser = "User/" + "GetOrCreateUser";
		public const string UpdateUserUniqueId = "User/" + "UpdateUserUniqueId";
        public const string GetUser = "User/" + "GetUser";
        /// <summary>
        /// The constant name differs from its path: it maps to User/InitializeUserById.
        /// </summary>
        public const string InitializeUser = "User/" + "InitializeUserById";
        public const string RejectAllFrendRequests = "User/" + "RejectAllFrendRequests";
        public const string RejectFrendsRequest = "User/" + "RejectFrendsRequest";
        public const string RemoveFromFrends = "User/" + "RemoveFromFrends";
        public const string SearchUsersBySomeText = "User/" + "SearchUsersBySomeText";
        public const string SearchUsersByUserProfileIds = "User/" + "SearchUsersByUserProfileIds";
        public const string SendAddToFrendsRequest = "User/" + "SendAddToFrendsRequest";
        public const string SendAddToFrendsRequestByFacebook = "User/" + "SendAddToFrendsRequestByFacebook";

        //~~~ Message ~~~
        public const string SendMessage = "Message/" + "SendMessage";
        public const string SendMessages = "Message/" + "SendMessages";
        public const string DeleteAllSentUserCommands = "Message/" + "DeleteAllSentUserCommands";
        public const string GetUserMessages = "Message/" + "GetUserMessages";
        /// <summary>
        /// Used by the two-argument GetMessages overload; the one-argument overload uses
        /// GetUserMessages.
        /// </summary>
        public const string GetUserMessagesFromCache = "Message/" + "GetUserMessagesFromCache";
        public const string MarkMessagesAsDelivered = "Message/" + "MarkMessagesAsDelivered";

        //~~~ Gift ~~~
        public const string CreateGift = "Gift/" + "CreateGift";
        public const string GetListOfGiftForUser = "Gift/" + "GetListOfGiftForUser";
        public const string GetListOfGiftForUserFromFrend = "Gift/" + "GetListOfGiftForUserFromFrend";
        /// <summary>
        /// Requested by GameCenterRequests.ChangeGiftsStatus.
        /// </summary>
        public const string ChangeStatus = "Gift/" + "ChangeStatus";

    }
}
