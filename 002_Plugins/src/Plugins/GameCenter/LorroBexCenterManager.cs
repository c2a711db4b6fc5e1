/*
 * Keeps the signed-in player's social state for a web game-center backend: their own user record,
 * approved friends, incoming and outgoing friend requests, private messages and gifts. Public
 * methods send requests through GameCenterRequests with the loaded user's id and return at once;
 * the named and inline callbacks parse each JSON reply, replace the matching static list or adjust
 * unread counters, and pass any error to the RequestError event. Most operations do nothing until
 * a successful user load has set MineUser, so Initialize or UpdateUser must run first. Friend data
 * loads in a chain: approved friends first, then incoming and outgoing requests.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GameCenterUtils.Models;
using Newtonsoft.Json;
using Plugins.GameCenter.Web;
using Prime31;
using UnityEngine;
using UnityUtils;

using Random = UnityEngine.Random;

namespace Plugins.GameCenter
{
   
    public static class LorroBexCenterManager
    {
        public const int MaxFriendsCount = 500;

        #region Constants

        /// <summary>
        /// Starting interval, in seconds of Time.time, that CheckForNewPrivateMessages waits
        /// between polls; it is also the value the interval resets to.
        /// </summary>
        private const int StartCheckForNewMessagesInterval = 7;
        /// <summary>
        /// Age in seconds after which IsUserInfoObsolete lets UpdateMineUserInfo reload the user
        /// even when updateFrends is false.
        /// </summary>
        private const int UserInfoObsoleteSeconds = 60;

        #endregion

        #region Variables

        /// <summary>
        /// Time.time when a message reply last arrived; written in the callbacks, not when the
        /// request is sent.
        /// </summary>
        private static float lastCheckedForPrivateMessagesTime;

        private static float lastCheckedForGiftTime;
        private static float lastLoadedUserInfoTime;

        /// <summary>
        /// Cleared again by a failed user load and by UnloadUser, so UpdateMineUserInfo can call
        /// Initialize once more.
        /// </summary>
        public static bool isGameCenterWasInitialized = false;
      
        #endregion

        #region Events
        
        /// <summary>
        /// The default handler stays attached when others subscribe with +=, so LastError is set
        /// and the error logged on every raise.
        /// </summary>
        public static event Action<string> RequestError = error =>
        {
            LastError = error;
            Logger.lol( "GameCenter ERROR:" +  error );
        };

        #endregion

        #region Properties

        /// <summary>
        /// Hyphens are stripped and Windows builds get a "PC" prefix, so the same device id differs
        /// between Windows and other platforms.
        /// </summary>
        public static string DeviceUniqueIdentifier
        {
            get
            {
                var result = SystemInfo.deviceUniqueIdentifier.Replace("-", string.Empty);
                if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
                    result = "PC" + result;

                return result;
            }
        }

        /// <summary>
        /// Null until the first approved-friends reply is parsed; a failed reply leaves the
        /// previous list in place.
        /// </summary>
        public static List<User> Frends { get; private set; }
        /// <summary>
        /// Incoming pending requests, filled by OnFrendRequestsLoaded; outgoing ones are kept in
        /// MineFrendsRequests.
        /// </summary>
        public static List<User> FrendsRequests { get; private set; }

        public static bool IsLoading
        {
            // Forwards the request layer's flag; CheckForNewPrivateMessages uses it to skip
            // polling while any request is running.
            get { return GameCenterRequests.IsLoading; }
        }
      
        public static string LastError { get; private set; }
        public static List<User> MineFrendsRequests { get; private set; }
        public static User MineUser { get; private set; }
        public static List<Message> UserMessages { get; private set; }
        public static List<Gift> UserGifts { get; private set; }

        
        /// <summary>
        /// Growing poll interval: each poll adds one second, and a poll that returns messages, a
        /// full load or a sent message sets it back to 7.
        /// </summary>
        private static int timeToCheckForNewPrivateMessages = StartCheckForNewMessagesInterval;
        private static int timeToCheckForNewGifts = StartCheckForNewMessagesInterval;
        /// <summary>
        /// lastLoadedUserInfoTime starts at 0, so before any load this is false until Time.time
        /// passes 60, then true.
        /// </summary>
        private static bool IsUserInfoObsolete
        {
            get { return Time.time - lastLoadedUserInfoTime > UserInfoObsoleteSeconds; }
        }

        #endregion

        #region Public functions

        public static void AcceptAllFrendRequests()
        {
            if (MineUser != null)
            {
                // On success the request counter is zeroed locally and LoadFrends refreshes
                // friends and, through OnFrendsLoaded, both request lists.
                GameCenterRequests.AcceptAllFrendRequests(MineUser.Id, (sender, result) =>
                {
                    if (!CheckForError(result))
                    {
                        LoadFrends();
                        MineUser.FriendRequestsCount = 0;
                    }
                });
            }
        }

        public static void AcceptFrend(int frendId)
        {
            if (MineUser != null)
            {
                // A successful accept reloads the whole friend chain; the local
                // FriendRequestsCount is later reset from the reloaded incoming list.
                GameCenterRequests.AcceptFrendsRequest(MineUser.Id, frendId, (sender, result) =>
                                                                                {
                                                                                    if (!CheckForError(result))
                                                                                    {
                                                                                        LoadFrends();
                                                                                    }
                                                                                });
            }
        }

        public static void AddToFrends(int userId, string message)
        {
            if (MineUser != null)
            {
                // OnAddToFrendsSent refreshes friends and outgoing requests without reloading
                // incoming ones.
                GameCenterRequests.SendAddToFrendsRequest(MineUser.Id, userId, message, OnAddToFrendsSent);
            }
        }

        /// <summary>
        /// Meant to be called often; the time gate turns repeated calls into a slow poll for
        /// messages from one sender.
        /// </summary>
        public static void CheckForNewPrivateMessages(int fromUserId, Action<List<Message>> messagesReceived)
        {
            // Example: with the interval at 7 and the last reply at 100 s, the first call after
            // 107 s sends a request and raises the interval to 8, so an empty reply means the next
            // poll waits until 8 s after that reply.
            if (MineUser != null && !IsLoading && Time.time - lastCheckedForPrivateMessagesTime > timeToCheckForNewPrivateMessages)
            {
                timeToCheckForNewPrivateMessages++;
                GameCenterRequests.GetMessages(MineUser.Id, fromUserId, (sender, result) =>
                {
                    // Set before parsing, so the gate restarts from the reply even when it carries
                    // an error.
                    lastCheckedForPrivateMessagesTime = Time.time;
                    var messages = Message.ParseList(result);
                    if (!messages.HasError())
                    {
                        if (messages.Count > 0)
                        {
                            var commandsCount = messages.Count(message => message.MessageType == MessageType.Command);
                            var messagesCount = messages.Count - commandsCount;
                            // Counters are added to, not replaced, because this reply holds only
                            // the new messages from one sender.
                            MineUser.UnreadCommandsCount += commandsCount;
                            MineUser.UnreadMessagesCount += messagesCount;
                            timeToCheckForNewPrivateMessages = StartCheckForNewMessagesInterval;
                            // The handler gets the full list, commands included; it is not called
                            // for an empty reply.
                            if (messagesReceived != null)
                                messagesReceived(messages);
                        }
                    }
                    else
                    {
                        OnRequestError(messages.GetError());
                    }
                });
            }
        }

        public static void DeleteAllSentUserCommands(Action onCommandsDeleted)
        {
            if (MineUser != null)
            {
                // The callback runs only when the reply has no error; a failed delete raises
                // RequestError instead.
                GameCenterRequests.DeleteAllSentUserCommands(MineUser.Id, (sender, result) =>
                                                                             {
                                                                                 if (!CheckForError(result))
                                                                                 {
                                                                                     if (onCommandsDeleted != null)
                                                                                         onCommandsDeleted();
                                                                                 }
                                                                             });
            }
        }
        
        /// <summary>
        /// Returns null when friends are not loaded yet or the id is not in the list.
        /// </summary>
        public static User GetFrend(int userId)
        {
            if (Frends != null)
                return Frends.FirstOrDefault(user => user.Id == userId);

            return null;
        }

        public static void Initialize(int userId, string description, string deviceName, string pushToken, int languageId, string applicationName)
        {
            Logger.lol(string.Format("Initializing game center for user: '{0}'", userId));
            isGameCenterWasInitialized = true;
            // The user is loaded later in OnUserLoaded; MineUser stays null until that reply
            // arrives, and a failed reply clears the initialized flag.
            GameCenterRequests.InitializeUser(userId, description, OnUserLoaded, deviceName, pushToken, languageId, applicationName);
        }

        public static bool IsFrendOfMine(int userId)
        {
            // Returns false before the user and friends are loaded, which callers cannot tell
            // apart from "not a friend".
            if (MineUser != null && Frends != null)
                return Frends.FirstOrDefault(u => u.Id == userId) != null;

            return false;
        }

        public static bool IsFrendRequestSent(int userId)
        {
            // True when a request is pending in either direction; needs both request lists loaded,
            // otherwise false.
            if (MineUser != null && MineFrendsRequests != null && FrendsRequests != null)
                return FrendsRequests.FirstOrDefault(u => u.Id == userId) != null || MineFrendsRequests.FirstOrDefault(u => u.Id == userId) != null;

            return false;
        }

        public static bool IsFrendRequestSentToMe(int userId)
        {
            if (MineUser != null && FrendsRequests != null)
                return FrendsRequests.FirstOrDefault(u => u.Id == userId) != null;

            return false;
        }

        public static void LoadFrends()
        {
            if (MineUser != null)
            {
                // Only approved relations are asked for here; OnFrendsLoaded then starts the two
                // request-list loads.
                GameCenterRequests.GetFrends(MineUser.Id, RequestStatus.Approved, OnFrendsLoaded);
            }
        }

        public static void LoadPrivateMessages()
        {
            if (MineUser != null)
            {
                // A full load resets the poll interval, so the next incremental poll comes after 7
                // seconds again.
                timeToCheckForNewPrivateMessages = StartCheckForNewMessagesInterval;
                GameCenterRequests.GetMessages(MineUser.Id, OnPrivateMessagesLoaded);
            }
        }

        public static void LoadGifts()
        {
            if (MineUser != null)
            {
                timeToCheckForNewGifts = StartCheckForNewMessagesInterval;
                // Replies go to OnGiftsLoaded, which keeps the previous UserGifts when the reply
                // is empty.
                GameCenterRequests.GetGifts(MineUser.Id, OnGiftsLoaded);
            }
        }

        public static void MarkMessagesAsDelivered(List<Message> messages)
        {
            if (MineUser != null)
            {
                // Ids are joined with invariant culture, e.g. ids 12 and 40 give "12,40".
                var messagesIds = string.Join(",", messages.Select(message => message.Id.ToString(CultureInfo.InvariantCulture)).ToArray());
                // Counts are taken before the list is cleared so the callback can subtract them;
                // the caller's list is emptied at once, before the server answers.
                var commandsCount = messages.Count(message => message.MessageType == MessageType.Command);
                var messagesCount = messages.Count - commandsCount;
                messages.Clear();
                                               GameCenterRequests.MarkMessagesAsDelivered(MineUser.Id, messagesIds, (sender, result) =>
                                                                                                            {
                                                                                                                // Subtraction runs whatever the reply says, and each
                                                                                                                // counter is clamped at zero so it cannot go
                                                                                                                // negative from overlapping updates.
                                                                                                                MineUser.UnreadCommandsCount -= commandsCount;
                                                                                                                if (MineUser.UnreadCommandsCount < 0) MineUser.UnreadCommandsCount = 0;
                                                                                                                MineUser.UnreadMessagesCount -= messagesCount;
                                                                                                                if (MineUser.UnreadMessagesCount < 0) MineUser.UnreadMessagesCount = 0;
                                                                                                                OnMessagesMarkedAsDelivered(sender, result);
                                                                                                            });
            }
        }

        public static void MarkGiftAsReceived(List<Gift> gifts)
        {
            if (MineUser != null)
            {
            }
        }

        public static void RejectAllFrendRequests()
        {
            if (MineUser != null)
            {
                // The counter is set to 0 after the reload is sent; when OnFrendRequestsLoaded
                // returns it overwrites the count with the server list size.
                GameCenterRequests.RejectAllFrendRequests(MineUser.Id, (sender, result) =>
                {
                    if (!CheckForError(result))
                    {
                        LoadFrendRequests();
                        MineUser.FriendRequestsCount = 0;
                    }
                });
            }
        }

        public static void RejectFrend(int frendId)
        {
            if (MineUser != null)
            {
                // Decrements the counter locally, then LoadFrendRequests replaces it with the
                // reloaded list's count.
                GameCenterRequests.RejectFrendsRequest(MineUser.Id, frendId, (sender, result) =>
                                                                                {
                                                                                    if (!CheckForError(result))
                                                                                    {
                                                                                        LoadFrendRequests();
                                                                                        MineUser.FriendRequestsCount -= 1;
                                                                                    }
                                                                                });
            }
        }

        public static void RemoveFrend(int frendId)
        {
            if (MineUser != null)
            {
                // OnFrendRemoved reloads the whole friend chain when the server reports no error.
                GameCenterRequests.RemoveFromFrends(MineUser.Id, frendId, OnFrendRemoved);
            }
        }

        /// <summary>
        /// Works without a loaded user; then 0 is used as the own id, so no result is filtered out
        /// unless a user has id 0.
        /// </summary>
        public static void SearchUsers(string text, Action<List<User>> usersLoadedHandler)
        {
            GameCenterRequests.SearchUsersBySomeText(text, (sender, result) =>
                                                                       {
                                                                           var users = User.ParseList(result);
                                                                           if (!users.HasError())
                                                                           {
                                                                               if (usersLoadedHandler != null)
                                                                               {
                                                                                   var mineUserId = MineUser != null ? MineUser.Id : 0;
                                                                                   // Removes the player's own record from the results
                                                                                   // before handing them on.
                                                                                   usersLoadedHandler(users.Where(u => u.Id != mineUserId).ToList());
                                                                               }
                                                                           }
                                                                           else
                                                                           {
                                                                               OnRequestError(users.GetError());
                                                                           }
                                                                       });
        }

        public static void SearchUsersByUserProfileIds(string userProfileIds, Action<List<User>> usersLoadedHandler)
        {
            // The id is read once here and used both in the request and in the result filter.
            var mineUserId = MineUser != null ? MineUser.Id : 0;
            GameCenterRequests.SearchUsersByUserProfileIds(mineUserId, userProfileIds, (sender, result) =>
                                                                                           {
                                                                                               var users = User.ParseList(result);
                                                                                               if (!users.HasError())
                                                                                               {
                                                                                                   if (usersLoadedHandler != null)
                                                                                                   {
                                                                                                       usersLoadedHandler(users.Where(u => u.Id != mineUserId).ToList());
                                                                                                   }
                                                                                               }
                                                                                               else
                                                                                               {
                                                                                                   OnRequestError(users.GetError());
                                                                                               }
                                                                                           });
        }

        public static void SendCommand(int userId, GameCenterCommand command, string text)
        {
            if (MineUser != null)
            {
                // The command's enum name is sent as the message title with type Command.
                GameCenterRequests.SendMessage(MineUser.Id, userId, command.ToString(), text, MessageType.Command, OnMessageSent);
            }
        }

        public static void SendCommand(IEnumerable<int> users, GameCenterCommand command, string text)
        {
            if (MineUser != null)
            {
                // Recipients go as one comma-separated string, e.g. users 3, 8 become "3,8", in
                // one request.
                var usersStr = string.Join(",", users.Select(i => i.ToString(CultureInfo.InvariantCulture)).ToArray());
	            GameCenterRequests.SendMessages(MineUser.Id, usersStr, command.ToString(), text, MessageType.Command, OnMessageSent);
            }
        }

		public static void SendMessage(Message message)
		{
			if (MineUser != null && message != null)
			{
                // Sender and recipient come from the message itself; MineUser is only checked to
                // be loaded.
                GameCenterRequests.SendMessage(message.SentUserId, message.ToUserId, message.Title, message.Text, MessageType.Message, OnMessageSent);
			}
		}

        public static void UpdateMineUserInfo(int userId, bool updateFrends = true)
        {
            // The menu start calls this: with no user loaded yet, the game center is initialized first.
            if (MineUser == null && !isGameCenterWasInitialized && userId > 0)
                Initialize(userId, string.Empty, SystemInfo.deviceName, CommonGameObject.PushToken, 0, string.Empty);
            // On the very first call MineUser is still null here because Initialize answers
            // asynchronously, so nothing more happens until a later call.
            if (MineUser != null)
            {
                // With updateFrends true the user is reloaded on every call; otherwise only once
                // the info is over 60 seconds old.
                if (IsUserInfoObsolete || updateFrends )
                {

                    // OnUserLoaded may itself call LoadFrends when Frends is null, so a first
                    // refresh with updateFrends can send two friend loads.
                    GameCenterRequests.InitializeUser(userId, string.Empty, OnUserLoaded, string.Empty, string.Empty, 0, string.Empty);
                    if (updateFrends)
                    {
                        LoadFrends();
                    }
                }
            }
        }
		
       
        public static void UpdateUser(string name, string description, int userId, string fbUserId, DelegateWithoutParameter facebookFrendsSet = null)
        {
            // The reply is handled as a normal user load; the extra callback runs whether or not
            // that load succeeded.
            GameCenterRequests.UpdateOrCreateUser(userId, fbUserId, name, description, delegate(WwwRequest sender, string result) {
                OnUserLoaded(sender, result);
                // Only a non-empty Facebook id triggers facebookFrendsSet, e.g. after linking an
                // account.
                if(facebookFrendsSet != null && !string.IsNullOrEmpty(fbUserId)){
                    facebookFrendsSet();
                }
            });
        }

        /// <summary>
        /// Returns true and raises RequestError when the reply carries an error; callers run their
        /// success path only on false.
        /// </summary>
        public static bool CheckForError(string result)
        {
            var jsonBase = JsonBase.Parse(result);
            if (jsonBase.HasError)
            {
                OnRequestError(jsonBase.Error);
                return true;
            }
                
            return false;
        }

        #endregion

        #region Private and internal functions

        private static void LoadFrendRequests()
        {
            if (MineUser != null)
            {
                // Replies set FrendsRequests and make MineUser.FriendRequestsCount equal to its
                // length.
                GameCenterRequests.GetFrendRequests(MineUser.Id, OnFrendRequestsLoaded);
            }
        }

        private static void LoadMineFrendRequests()
        {
            if (MineUser != null)
            {
                // Outgoing requests are the player's own relations still in Waiting status.
                GameCenterRequests.GetFrends(MineUser.Id, RequestStatus.Waiting, OnMineFrendRequestsLoaded);
            }
        }

        /// <summary>
        /// Unlike LoadFrends, its callback sets Frends only and starts no request-list loads.
        /// </summary>
        public static void LoadOnlyFrends()
        {
            if (MineUser != null)
            {
                GameCenterRequests.GetFrends(MineUser.Id, RequestStatus.Approved, OnOnlyFrendsLoaded);
            }
        }

        private static void OnAddToFrendsSent(WwwRequest sender, string result)
        {
            if (!CheckForError(result))
            {
                LoadOnlyFrends();
                LoadMineFrendRequests();
            }
        }

        private static void OnFrendRemoved(WwwRequest sender, string result)
        {
            if (!CheckForError(result))
            {
                LoadFrends();
            }
        }

        /// <summary>
        /// The try block keeps a parse failure or a missing MineUser from breaking the reply
        /// handling; such exceptions are only logged.
        /// </summary>
        private static void OnFrendRequestsLoaded(WwwRequest sender, string result)
        {
            try
            {
                List<User> frendsRequests;
                frendsRequests = User.ParseList(result);
                if (!frendsRequests.HasError())
                {
                    FrendsRequests = frendsRequests;
                    // The server list is taken as the truth, so local increments or decrements are
                    // replaced here.
                    MineUser.FriendRequestsCount = FrendsRequests.Count;
                }
                else
                {
                    OnRequestError(frendsRequests.GetError());
                }
            }
            catch (Exception ex)
            {
                Logger.lol("Exception OnFrendRequestsLoaded" + ex.Message);
            }
        }

        private static void OnOnlyFrendsLoaded(WwwRequest sender, string result)
        {
            var frends = User.ParseList(result);
            if (!frends.HasError())
            {
                Frends = frends;
            }
            else
            {
                OnRequestError(frends.GetError());
            }
        }

        /// <summary>
        /// Chains the two request-list loads only after friends arrive, so all three lists refresh
        /// together.
        /// </summary>
        private static void OnFrendsLoaded(WwwRequest sender, string result)
        {
            var frends = User.ParseList(result);
            if (!frends.HasError())
            {
                Frends = frends;
                LoadFrendRequests();
                LoadMineFrendRequests();
            }
            else
            {
                OnRequestError(frends.GetError());
            }
        }

        private static void OnMessageSent(WwwRequest sender, string result)
        {
            // Sending a message resets the poll interval so replies to it are checked for sooner.
            if (!CheckForError(result))
                timeToCheckForNewPrivateMessages = StartCheckForNewMessagesInterval;
        }

        private static void OnMessagesMarkedAsDelivered(WwwRequest sender, string result)
        {
            if (!CheckForError(result))
            {
            }
        }

        private static void OnMineFrendRequestsLoaded(WwwRequest sender, string result)
        {
            var mineFrendsRequests = User.ParseList(result);
            if (!mineFrendsRequests.HasError())
            {
                MineFrendsRequests = mineFrendsRequests;
            }
            else
            {
                OnRequestError(mineFrendsRequests.GetError());
            }
        }

        /// <summary>
        /// Unlike the incremental poll, counters here are replaced because the reply is the whole
        /// message list.
        /// </summary>
        private static void OnPrivateMessagesLoaded(WwwRequest sender, string result)
        {
            var messages = Message.ParseList(result);
            if (!messages.HasError())
            {
                UserMessages = messages;

                var commandsCount = messages.Count(message => message.MessageType == MessageType.Command);
                var messagesCount = messages.Count - commandsCount;

                MineUser.UnreadMessagesCount = messagesCount;
                MineUser.UnreadCommandsCount = commandsCount;
            }
            else
            {
                OnRequestError(messages.GetError());
            }
            // Runs on error too, so a failed load still delays the next poll.
            lastCheckedForPrivateMessagesTime = Time.time;
        }

        private static void OnGiftsLoaded(WwwRequest sender, string result)
        {
            // Parsed directly with Json.NET rather than the models' ParseList, so no error object
            // is checked here.
            var output = JsonConvert.DeserializeObject<List<Gift>>(result);

            // A null or empty reply leaves UserGifts as it was, including null before any gifts
            // arrive.
            if( output!=null && output.Count > 0)
            {
                UserGifts = output;

            }

            

            lastCheckedForGiftTime = Time.unscaledDeltaTime;
        }

        private static void OnRequestError(string error)
        {
            RequestError(error);
        }

        private static void OnUserLoaded(WwwRequest sender, string result)
        {
            // A successful parse replaces MineUser entirely, so unread and request counters come
            // from the server again.
            var user = User.Parse(result);
            if (!user.HasError)
            {
                MineUser = user;
                lastLoadedUserInfoTime = Time.time;
                // Friends load only the first time; later refreshes rely on callers passing
                // updateFrends.
                if (Frends == null)
                {
                    LoadFrends();
                }
                if (MineUser.FriendRequestsCount > 0)
                {
                    // Incoming requests reload only when the server count differs from the loaded
                    // list size, e.g. count 3 with 2 loaded.
                    if (FrendsRequests == null || FrendsRequests.Count != MineUser.FriendRequestsCount)
                    {
                        LoadFrendRequests();
                    }
                }
            }
            else
            {
                // Clearing the flag lets the next UpdateMineUserInfo call try Initialize again.
                isGameCenterWasInitialized = false;
                OnRequestError(user.Error);
            }
        }
        #endregion

        /// <summary>
        /// Only the user, friends and the flag are reset; request lists, messages and gifts keep
        /// their values.
        /// </summary>
        public static void UnloadUser()
        {
            MineUser = null;
            Frends = null;
			isGameCenterWasInitialized = false;
        }

        /// <summary>
        /// Example: ["a", "b"] gives "a,b," and then "a,b"; an empty list gives an empty string.
        /// </summary>
        public static string GetStringFromList(List<string> listParameter)
        {
			string output = listParameter.Aggregate(string.Empty, (current, item) => current + string.Format("{0},", item));
            output = output.TrimEnd(',');
            return output;
        }



        /// <summary>
        /// Facebook ids are sent in groups of at most 250 through the id-list overload, which takes
        /// no own user id.
        /// </summary>
        public static void AddFacebookFrendsToGameCenter(FBResult result)
        {
            var friendIds = DeserializeJSONFriendIds(result.Text);


            // Example: 620 ids give blocksCount 2 and recordsCount 120, so requests of 250, 250
            // and 120 ids; 500 ids give two full blocks and no remainder; 250 or fewer go in one
            // request.
            if (friendIds.Count > 250)
            {
                var recordsCount = friendIds.Count % 250;
                var blocksCount = friendIds.Count/250;

                for (int i = 0; i < blocksCount; i++)
                {
                    // Each block's reply reaches OnAddToFrendsSent separately, so friends and
                    // outgoing requests reload once per block.
                    GameCenterRequests.SendAddToFrendsRequest(friendIds.GetRange(i*250, 250), string.Empty,
                                                              OnAddToFrendsSent);
                }
                if (recordsCount > 0)
                    GameCenterRequests.SendAddToFrendsRequest(friendIds.GetRange(blocksCount*250, recordsCount), string.Empty,
                                                          OnAddToFrendsSent);
            }
            else
            {
                GameCenterRequests.SendAddToFrendsRequest(friendIds, string.Empty, OnAddToFrendsSent);
            }

        }



        

        /// <summary>
        /// Expects a Graph-style body with a "data" array of objects that each have an "id"; if the
        /// parse gives null or no "data" key, the list is empty.
        /// </summary>
        public static List<string> DeserializeJSONFriendIds(string response)
        {
            Logger.lol("response" + response);
            var responseObject = response.dictionaryFromJson();
            var frendsIds = new List<string>();
            if (responseObject != null && responseObject.ContainsKey("data"))
            {
                // The casts assume that shape; other types under "data" or a missing "id" key
                // throw here.
                var friends = (List<object>)responseObject["data"];
                foreach (var entry in friends)
                {
                    var friend = (Dictionary<string, object>)entry;
                    frendsIds.Add((friend["id"]).ToString());
                }

            }

            return frendsIds;
        }

        /// <summary>
        /// Signature for the optional callback of UpdateUser.
        /// </summary>
        public delegate void DelegateWithoutParameter();
    }
}
