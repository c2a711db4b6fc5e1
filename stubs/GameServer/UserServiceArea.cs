// Part of the game-server stand-in: the game center's user service (game-service.example/UserService.svc/
// {Area}/{Action}, GET with query parameters as the game's GameCenterRequests builds them; the secureToken
// is not checked). Users (one per profile user id, with their own game-center Id), friend requests,
// friendships, messages and gifts are kept in memory and every answer is computed from the requests got.
// Replies: a User or Message object, lists as JSON arrays, acks as {"Error":"","Ok":true}, errors as
// {"Error":"text","Id":0}. MessageType 1 is a command (an invitation), 2 a text; RequestStatus and gift
// Status use the values of the game's RequestStatus and GiftsStatus. Stickers for gifts
// (Sticker/GetStickersBase64) are the objects added by POST /admin/stickers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GameServer
{
    public sealed class UserServiceArea : IArea
    {
        public const string Base = "/UserService.svc/";

        // RequestStatus.
        public const int StatusAny = 0;
        public const int StatusSent = 1;
        public const int StatusRejected = 2;
        public const int StatusAccepted = 3;

        public const int MessageCommand = 1;
        public const int MessageText = 2;

        // GiftsStatus.
        public const int GiftCreated = 1;
        public const int GiftReceived = 3;

        /// <summary>
        /// A user counts as online for this long after its last request.
        /// </summary>
        public static readonly TimeSpan OnlineTime = TimeSpan.FromMinutes(5);

        private readonly object sync = new object();
        private readonly List<GameCenterUser> users = new List<GameCenterUser>();
        private readonly List<FriendRequest> requests = new List<FriendRequest>();
        private readonly List<GameCenterMessage> messages = new List<GameCenterMessage>();
        private readonly List<GameCenterGift> gifts = new List<GameCenterGift>();
        private int lastUserId;
        private int lastMessageId;
        private int lastGiftId;

        public UserServiceArea()
        {
            Stickers = new ItemList();
        }

        public ItemList Stickers { get; private set; }

        public void Map(Router router)
        {
            Map(router, "User/GetOrCreateUser", r => GetOrCreateUser(r.GetInt("userId"), r.Get("fbuserId"), r.Get("name"), r.Get("description")));
            Map(router, "User/InitializeUserById", r => InitializeUserById(r.GetInt("userProfileId"), r.Get("description")));
            Map(router, "User/GetFrends", r => GetFrends(r.GetInt("userId"), r.GetInt("statusId")));
            Map(router, "User/GetFrendRequests", r => GetFrendRequests(r.GetInt("userId")));
            Map(router, "User/SearchUsersBySomeText", r => SearchUsersBySomeText(r.Get("text")));
            Map(router, "User/SearchUsersByUserProfileIds", r => SearchUsersByUserProfileIds(r.GetInt("userId"), Ids(r.Get("userProfileIds"))));
            Map(router, "User/SendAddToFrendsRequest", r => SendAddToFrendsRequest(r.GetInt("askUserId"), r.GetInt("requestedUserId")));
            Map(router, "User/SendAddToFrendsRequestByFacebook", r => SendAddToFrendsRequestByFacebook(r.GetInt("askUserId"), List(r.Get("requestedFBUserId"))));
            Map(router, "User/AcceptFrendsRequest", r => AnswerFrendsRequest(r.GetInt("userId"), r.GetInt("frendId"), StatusAccepted));
            Map(router, "User/RejectFrendsRequest", r => AnswerFrendsRequest(r.GetInt("userId"), r.GetInt("frendId"), StatusRejected));
            Map(router, "User/AcceptAllFrendRequests", r => AnswerAllFrendRequests(r.GetInt("userId"), StatusAccepted));
            Map(router, "User/RejectAllFrendRequests", r => AnswerAllFrendRequests(r.GetInt("userId"), StatusRejected));
            Map(router, "User/RemoveFromFrends", r => RemoveFromFrends(r.GetInt("userId"), r.GetInt("frendId")));
            Map(router, "Message/SendMessage", r => SendMessages(r.GetInt("fromUserId"), new List<int> { r.GetInt("toUserId") }, r.Get("title"), r.Get("message"), r.GetInt("messageType")));
            Map(router, "Message/SendMessages", r => SendMessages(r.GetInt("fromUserId"), Ids(r.Get("toUserIdList")), r.Get("title"), r.Get("message"), r.GetInt("messageType")));
            Map(router, "Message/GetUserMessages", r => GetUserMessages(r.GetInt("userId"), 0));
            Map(router, "Message/GetUserMessagesFromCache", r => GetUserMessages(r.GetInt("toUserId"), r.GetInt("fromUserId")));
            Map(router, "Message/MarkMessagesAsDelivered", r => MarkMessagesAsDelivered(r.GetInt("userId"), Ids(r.Get("messageIds"))));
            Map(router, "Message/DeleteAllSentUserCommands", r => DeleteAllSentUserCommands(r.GetInt("userId")));
            Map(router, "Gift/CreateGift", r => CreateGift(r.GetInt("recipientUserId"), r.GetInt("senderUserId"), r.GetInt("categoryId"), r.GetInt("productId")));
            Map(router, "Gift/GetListOfGiftForUser", r => GetListOfGiftForUser(r.GetInt("recipientUserId")));
            Map(router, "Gift/ChangeStatus", r => ChangeGiftStatus(r.GetInt("Id"), r.GetInt("status")));
            router.Map(Base + "Sticker/GetStickersBase64", request => Reply.Json(Stickers.ToArray()));
            Stickers.MapAdmin(router, "/admin/stickers");
        }

        #region Users

        /// <summary>
        /// Creates the game-center user of a profile, or renames it: the name is unique (any case) among
        /// the other users. An empty fbUserId keeps the Facebook id the user has.
        /// </summary>
        public object GetOrCreateUser(int userProfileId, string fbUserId, string name, string description)
        {
            name = (name ?? string.Empty).Trim();
            if (userProfileId <= 0)
            {
                return Error("The user profile id is required");
            }

            if (name.Length == 0)
            {
                return Error("The name is required");
            }

            lock (sync)
            {
                var user = users.Find(u => u.UserId == userProfileId);
                if (users.Exists(u => u != user && string.Equals(u.Name, name, StringComparison.OrdinalIgnoreCase)))
                {
                    return Error("A user with the name '" + name + "' already exists");
                }

                if (user == null)
                {
                    user = new GameCenterUser { Id = ++lastUserId, UserId = userProfileId };
                    users.Add(user);
                }

                user.Name = name;
                user.Description = description ?? string.Empty;
                if (!string.IsNullOrEmpty(fbUserId))
                {
                    user.FBUserId = fbUserId.Trim();
                }

                user.LastSeen = DateTime.UtcNow;
                return View(user, user);
            }
        }

        /// <summary>
        /// The game-center user of a profile, as it logs in; a description sent (its pilots) replaces the
        /// one it has. The device, push token, language and application are not needed here.
        /// </summary>
        public object InitializeUserById(int userProfileId, string description)
        {
            lock (sync)
            {
                var user = users.Find(u => u.UserId == userProfileId && userProfileId > 0);
                if (user == null)
                {
                    return Error("User not found");
                }

                if (!string.IsNullOrEmpty(description))
                {
                    user.Description = description;
                }

                user.LastSeen = DateTime.UtcNow;
                return View(user, user);
            }
        }

        /// <summary>
        /// statusId 3 (Accepted): the user's friends; another status: the users it asked whose request
        /// has that status (1, Sent: not answered yet).
        /// </summary>
        public object GetFrends(int userId, int statusId)
        {
            lock (sync)
            {
                var user = Seen(userId);
                if (user == null)
                {
                    return Error("User not found");
                }

                var ids = statusId == StatusAccepted
                    ? requests.Where(q => q.Status == StatusAccepted && q.Involves(userId)).Select(q => q.Other(userId))
                    : requests.Where(q => q.Status == statusId && q.AskUserId == userId).Select(q => q.RequestedUserId);
                return Views(user, ids);
            }
        }

        /// <summary>
        /// The users that asked this one and wait for its answer.
        /// </summary>
        public object GetFrendRequests(int userId)
        {
            lock (sync)
            {
                var user = Seen(userId);
                if (user == null)
                {
                    return Error("User not found");
                }

                return Views(user, requests.Where(q => q.Status == StatusSent && q.RequestedUserId == userId).Select(q => q.AskUserId));
            }
        }

        /// <summary>
        /// Users whose name or pilot names hold the text (any case), by name.
        /// </summary>
        public object SearchUsersBySomeText(string text)
        {
            text = (text ?? string.Empty).Trim();
            if (text.Length == 0)
            {
                return Error("The text to search for is empty");
            }

            lock (sync)
            {
                return users.Where(u => Contains(u.Name, text) || Contains(u.Description, text))
                    .OrderBy(u => u.Name, StringComparer.OrdinalIgnoreCase)
                    .Select(u => View(u, null)).ToList();
            }
        }

        public object SearchUsersByUserProfileIds(int userId, List<int> userProfileIds)
        {
            lock (sync)
            {
                var user = Seen(userId);
                return users.Where(u => userProfileIds.Contains(u.UserId)).Select(u => View(u, user)).ToList();
            }
        }

        /// <summary>
        /// Asks a user to be a friend (the message of the request is not kept: the game never shows it).
        /// A request the other one already sent is accepted instead; a rejected request is sent again.
        /// </summary>
        public object SendAddToFrendsRequest(int askUserId, int requestedUserId)
        {
            lock (sync)
            {
                var error = AddToFrends(Seen(askUserId), Find(requestedUserId));
                return error == null ? Ok() : Error(error);
            }
        }

        /// <summary>
        /// Asks every user with one of the Facebook ids; ids no user has, and users that are friends
        /// already, are passed over.
        /// </summary>
        public object SendAddToFrendsRequestByFacebook(int askUserId, List<string> fbUserIds)
        {
            lock (sync)
            {
                var asking = Seen(askUserId);
                if (asking == null)
                {
                    return Error("User not found");
                }

                foreach (var user in users.Where(u => !string.IsNullOrEmpty(u.FBUserId) && fbUserIds.Contains(u.FBUserId)).ToList())
                {
                    AddToFrends(asking, user);
                }

                return Ok();
            }
        }

        /// <summary>
        /// Accepts or rejects the request that frendId sent to userId.
        /// </summary>
        public object AnswerFrendsRequest(int userId, int frendId, int status)
        {
            lock (sync)
            {
                Seen(userId);
                var request = requests.Find(q => q.Status == StatusSent && q.AskUserId == frendId && q.RequestedUserId == userId);
                if (request == null)
                {
                    return Error("There is no friend request from this user");
                }

                request.Status = status;
                return Ok();
            }
        }

        public object AnswerAllFrendRequests(int userId, int status)
        {
            lock (sync)
            {
                if (Seen(userId) == null)
                {
                    return Error("User not found");
                }

                foreach (var request in requests.Where(q => q.Status == StatusSent && q.RequestedUserId == userId))
                {
                    request.Status = status;
                }

                return Ok();
            }
        }

        /// <summary>
        /// Ends a friendship, or withdraws or drops a request, between the two users.
        /// </summary>
        public object RemoveFromFrends(int userId, int frendId)
        {
            lock (sync)
            {
                Seen(userId);
                return requests.RemoveAll(q => q.Involves(userId) && q.Other(userId) == frendId) > 0
                    ? Ok()
                    : Error("The user is not a friend");
            }
        }

        #endregion

        #region Messages

        /// <summary>
        /// One message to each recipient that is a user; an error when none is.
        /// </summary>
        public object SendMessages(int fromUserId, List<int> toUserIds, string title, string text, int messageType)
        {
            if (messageType != MessageCommand && messageType != MessageText)
            {
                return Error("Unknown message type " + messageType);
            }

            lock (sync)
            {
                if (Seen(fromUserId) == null)
                {
                    return Error("User not found");
                }

                var recipients = toUserIds.Distinct().Where(id => Find(id) != null).ToList();
                if (recipients.Count == 0)
                {
                    return Error("The recipient is not found");
                }

                foreach (var toUserId in recipients)
                {
                    messages.Add(new GameCenterMessage
                    {
                        Id = ++lastMessageId, SentUserId = fromUserId, ToUserId = toUserId, MessageType = messageType,
                        Title = title ?? string.Empty, Text = text ?? string.Empty, CreatedDate = DateTime.UtcNow,
                    });
                }

                return Ok();
            }
        }

        /// <summary>
        /// The messages to the user not yet marked as delivered, oldest first; from one sender only
        /// when fromUserId is given.
        /// </summary>
        public object GetUserMessages(int toUserId, int fromUserId)
        {
            lock (sync)
            {
                if (Seen(toUserId) == null)
                {
                    return Error("User not found");
                }

                return messages.Where(m => m.ToUserId == toUserId && !m.Delivered && (fromUserId == 0 || m.SentUserId == fromUserId))
                    .Select(m => m.ToReply()).ToList();
            }
        }

        public object MarkMessagesAsDelivered(int userId, List<int> messageIds)
        {
            lock (sync)
            {
                Seen(userId);
                foreach (var message in messages.Where(m => m.ToUserId == userId && messageIds.Contains(m.Id)))
                {
                    message.Delivered = true;
                }

                return Ok();
            }
        }

        /// <summary>
        /// Withdraws the commands (invitations) the user sent.
        /// </summary>
        public object DeleteAllSentUserCommands(int userId)
        {
            lock (sync)
            {
                if (Seen(userId) == null)
                {
                    return Error("User not found");
                }

                messages.RemoveAll(m => m.SentUserId == userId && m.MessageType == MessageCommand);
                return Ok();
            }
        }

        #endregion

        #region Gifts

        public object CreateGift(int recipientUserId, int senderUserId, int categoryId, int productId)
        {
            lock (sync)
            {
                if (Seen(senderUserId) == null || Find(recipientUserId) == null)
                {
                    return Error("User not found");
                }

                gifts.Add(new GameCenterGift
                {
                    Id = ++lastGiftId, GCSenderUserId = senderUserId, GCRecipientUserId = recipientUserId,
                    ProductCategoryId = categoryId, ProductId = productId, Status = GiftCreated, Date = DateTime.UtcNow,
                });
                return Ok();
            }
        }

        /// <summary>
        /// Always an array (the game reads it with a plain list deserializer): empty for an unknown user.
        /// </summary>
        public object GetListOfGiftForUser(int recipientUserId)
        {
            lock (sync)
            {
                Seen(recipientUserId);
                return gifts.Where(g => g.GCRecipientUserId == recipientUserId).Select(g => g.Copy()).ToList();
            }
        }

        public object ChangeGiftStatus(int giftId, int status)
        {
            if (status < GiftCreated || status > GiftReceived)
            {
                return Error("Unknown gift status " + status);
            }

            lock (sync)
            {
                var gift = gifts.Find(g => g.Id == giftId);
                if (gift == null)
                {
                    return Error("Gift not found");
                }

                gift.Status = status;
                return Ok();
            }
        }

        #endregion

        #region Helpers

        private static void Map(Router router, string action, Func<Request, object> handler)
        {
            router.Map(Base + action, request => Reply.Json(handler(request)));
        }

        private static object Ok()
        {
            return new { Error = string.Empty, Ok = true };
        }

        private static object Error(string text)
        {
            return new { Error = text, Id = 0 };
        }

        private static bool Contains(string value, string text)
        {
            return value != null && value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static List<string> List(string csv)
        {
            return (csv ?? string.Empty).Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
        }

        private static List<int> Ids(string csv)
        {
            return List(csv).Select(s => int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var id) ? id : 0)
                .Where(id => id > 0).ToList();
        }

        private GameCenterUser Find(int id)
        {
            return users.Find(u => u.Id == id);
        }

        /// <summary>
        /// The user making the request, now seen online.
        /// </summary>
        private GameCenterUser Seen(int id)
        {
            var user = Find(id);
            if (user != null)
            {
                user.LastSeen = DateTime.UtcNow;
            }

            return user;
        }

        private string AddToFrends(GameCenterUser asking, GameCenterUser requested)
        {
            if (asking == null || requested == null)
            {
                return "User not found";
            }

            if (asking == requested)
            {
                return "You cannot add yourself to friends";
            }

            var request = requests.Find(q => q.Involves(asking.Id) && q.Other(asking.Id) == requested.Id);
            if (request != null && request.Status == StatusAccepted)
            {
                return "The user is a friend already";
            }

            if (request != null && request.AskUserId == requested.Id && request.Status == StatusSent)
            {
                request.Status = StatusAccepted;
                return null;
            }

            requests.Remove(request);
            requests.Add(new FriendRequest { AskUserId = asking.Id, RequestedUserId = requested.Id, Status = StatusSent });
            return null;
        }

        private List<object> Views(GameCenterUser viewer, IEnumerable<int> ids)
        {
            return ids.Distinct().Select(Find).Where(u => u != null).OrderBy(u => u.Name, StringComparer.OrdinalIgnoreCase)
                .Select(u => View(u, viewer)).ToList();
        }

        /// <summary>
        /// A user as the game's User reads it. RequestStatus is where the user stands with the viewer;
        /// the unread counts are the user's own, given when the user views itself.
        /// </summary>
        private object View(GameCenterUser user, GameCenterUser viewer)
        {
            var self = viewer == user;
            var request = viewer == null || self ? null : requests.Find(q => q.Involves(viewer.Id) && q.Other(viewer.Id) == user.Id);
            var unread = self ? messages.Where(m => m.ToUserId == user.Id && !m.Delivered).ToList() : new List<GameCenterMessage>();
            return new Dictionary<string, object>
            {
                { "Id", user.Id },
                { "Name", user.Name },
                { "Description", user.Description ?? string.Empty },
                { "IsOnline", DateTime.UtcNow - user.LastSeen < OnlineTime },
                { "RequestStatus", request != null ? request.Status : StatusAny },
                { "UnreadMessagesCount", unread.Count(m => m.MessageType == MessageText) },
                { "UnreadCommandsCount", unread.Count(m => m.MessageType == MessageCommand) },
                { "FriendRequestsCount", self ? requests.Count(q => q.Status == StatusSent && q.RequestedUserId == user.Id) : 0 },
                { "UnreadGiftsCount", self ? gifts.Count(g => g.GCRecipientUserId == user.Id && g.Status == GiftCreated) : 0 },
                { "FBUserId", user.FBUserId ?? string.Empty },
                { "UserId", user.UserId },
                { "Error", string.Empty },
            };
        }

        #endregion

        private sealed class GameCenterUser
        {
            public int Id;
            public int UserId;
            public string Name;
            public string Description;
            public string FBUserId;
            public DateTime LastSeen;
        }

        /// <summary>
        /// A friend request; once accepted, the friendship of the two users.
        /// </summary>
        private sealed class FriendRequest
        {
            public int AskUserId;
            public int RequestedUserId;
            public int Status;

            public bool Involves(int userId)
            {
                return AskUserId == userId || RequestedUserId == userId;
            }

            public int Other(int userId)
            {
                return AskUserId == userId ? RequestedUserId : AskUserId;
            }
        }

        private sealed class GameCenterMessage
        {
            public int Id;
            public int SentUserId;
            public int ToUserId;
            public int MessageType;
            public string Title;
            public string Text;
            public DateTime CreatedDate;
            public bool Delivered;

            public object ToReply()
            {
                return new { Id, SentUserId, ToUserId, MessageType, Title, Text, CreatedDate, Error = string.Empty };
            }
        }

        public sealed class GameCenterGift
        {
            public int Id { get; set; }

            public int GCSenderUserId { get; set; }

            public int GCRecipientUserId { get; set; }

            public int ProductCategoryId { get; set; }

            public int ProductId { get; set; }

            public int Status { get; set; }

            public DateTime Date { get; set; }

            public GameCenterGift Copy()
            {
                return (GameCenterGift)MemberwiseClone();
            }
        }
    }
}
