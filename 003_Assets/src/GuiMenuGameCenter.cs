/*
 * Static IMGUI screen for the player's social center: it creates or renames the player's account
 * there, lists friends, shows chats, game invitations and friend requests, searches for players,
 * and sets up a private server to which chosen friends are invited. Awake subscribes to the
 * manager's error event and the server-created event and picks a start tab; Back removes those
 * subscriptions, so the two calls must be paired. Each OnGui call draws the left friends column,
 * the right tab column and the central content for currentTab, while Update advances the sliders.
 * All state lives in static fields shared by the draw methods and the click callbacks they
 * register, and results of asynchronous manager calls are picked up on later frames by polling
 * IsLoading together with flags such as isNewMessagesLoading and requestToCreateNewUserWasSent.
 */
using Irrelevant.Assets.Scripts.Menu;
public static class GuiMenuGameCenter
	{
		#region Private constants

		/// <summary>
		/// Upper bound in characters given to the desktop message input box and to the mobile
		/// keyboard when a chat message is composed.
		/// </summary>
		private const int MessageMaxLength = 500;
		/// <summary>
		/// Character limit for account names and for the player search field; DrawPhoto, DrawRank,
		/// DrawMessagesOfCurrentFriend and DrawSearchInput also use its value 10 as a spacing in
		/// layout units.
		/// </summary>
		private const int PlayerNameMaxLength = 10;
		/// <summary>
		/// Once the saved chat history grows past 50 entries, TrimMessagesCollection drops the
		/// oldest entries down to 40, so trimming happens about once per ten additions rather than
		/// on every message.
		/// </summary>
		private const int MaxMessagesCountToStoreInProfile = 50;
		/// <summary>
		/// Example: with 51 stored messages, 51 - 40 = 11 of the oldest entries are removed.
		/// </summary>
		private const int MaxMessagesCountToLeaveAfterTrimming = MaxMessagesCountToStoreInProfile - 10;

		/// <summary>
		/// Sentinel for "no row selected" in selectedUserId and selectedMessageId;
		/// OnAddToFriendsClick tests the literal value -1 instead of this constant.
		/// </summary>
		private const int NotSelectedUserId = -1;
		private const int NotSelectedMessageId = -1;

		/// <summary>
		/// Alpha used for the online and offline status icons; it is also passed as the opacity of
		/// the loading screen.
		/// </summary>
		private const float OnlineOfflineGreenRedOpacity = 0.7f;

		#endregion

		#region Private constants

		/// <summary>
		/// Reference size handed to RectHelper.CreateScaledRect along with most absolute layout
		/// coordinates; rects drawn inside a slider omit it and are relative to the slider's
		/// content instead.
		/// </summary>
		private const int LeftNotScaleFrom = 480;
		private const int TopNotScaleFrom = 320;

		/// <summary>
		/// Top edges of the three columns: friends list, content pane and tab column.
		/// </summary>
		private const int FriendsTop = 63;
		private const int ContentTop = 64;
		private const int TabsTop = 65;

		/// <summary>
		/// The friends column starts at x 17 and is 200 wide; the content pane starts at 229, which
		/// is 12 past its right edge, and is 500 wide; the tab column starts at 742, 13 past the
		/// content pane.
		/// </summary>
		private const int FriendsLeft = 17;
		private const int ContentLeft = 229;
		private const int TabsLeft = 742;

		private const int FriendsWidth = 200;
		private const int ContentWidth = 500;
		private const int TabsWidth = 200;

		/// <summary>
		/// A friend row is 41 tall plus a 4-unit gap, so rows are spaced 45 apart;
		/// DrawItemPlayerOrMessage also uses FriendItemHeight as the extra height of an expanded
		/// row.
		/// </summary>
		private const int FriendItemHeight = 41;
		private const int FriendItemFullHeight = FriendItemHeight + 4;

		/// <summary>
		/// Tab buttons are 48 tall and spaced 60 apart; DrawSliders, DrawLabel and
		/// DrawAddAllRefuseAllButtons reuse the value 60 outside the tab column.
		/// </summary>
		private const int TabItemHeight = 48;
		private const int TabItemFullHeight = TabItemHeight + 12;

		#endregion

		#region Types

		/// <summary>
		/// Messages, Games and FindFriends are content tabs that currentTab holds; PlayerName and
		/// InviteFromFacebook are drawn in the same column, but OnTabClick turns a click on them
		/// into an action instead of switching to them.
		/// </summary>
		private enum Tab
		{
			Messages,
			Games,
			FindFriends,
			PlayerName,
			InviteFromFacebook
		}

		#endregion

		#region Members

		/// <summary>
		/// Shared by the account-name input, the rename input and the desktop chat input; whichever
		/// initializer ran last has replaced it, so SendMessageToUser and the name callbacks read
		/// the text of the box that was created for them.
		/// </summary>
		private static InputBox inputBox;

		/// <summary>
		/// Polls for new messages from one user, with OnPrivateMessagesLoaded as the callback;
		/// DrawMessagesOfCurrentFriend ticks it every frame with the open chat's user id, so
		/// polling only happens while a chat is on screen.
		/// </summary>
		private static readonly Irrelevant.Assets.Scripts.Utils.ActionTimer<int> CheckForNewMessagesTimer =
			new Irrelevant.Assets.Scripts.Utils.ActionTimer<int>(
				fromUserId => Plugins.GameCenter.LorroBexCenterManager.CheckForNewPrivateMessages(
					fromUserId,
					OnPrivateMessagesLoaded),
				2f,
				3f);

		/// <summary>
		/// Only Messages, Games or FindFriends are stored here; FriendsListSortedToDraw,
		/// GetFriendsCaption and the per-friend getters throw for any other value.
		/// </summary>
		private static Tab currentTab;

		#region Common

		/// <summary>
		/// Meaning depends on the tab: chat partner in Messages, sender filter for invitations in
		/// Games, expanded row among friend requests or search results in FindFriends.
		/// ResetSlidersAndSelected clears it on every tab switch.
		/// </summary>
		private static int selectedUserId;

		/// <summary>
		/// Slider scrolls the central content pane and FriendsSlider the left friends list; both
		/// are reset on tab switches and advanced in Update.
		/// </summary>
		private static readonly GuiMenuSlider Slider = new GuiMenuSlider();
		private static readonly GuiMenuSlider FriendsSlider = new GuiMenuSlider();

		/// <summary>
		/// Private servers allow one player more than Options.MaxPlayersWithoutServer;
		/// OnStartServerClick copies this value into Options.MaxPlayersWithoutServerCurrent.
		/// </summary>
		private static readonly int MaxPlayersCountOnUserServer = Options.MaxPlayersWithoutServer + 1;

		/// <summary>
		/// Set after UpdateUser is called for creating, renaming or adding the Facebook id; the
		/// name input views poll it, and once IsLoading turns false they read MineUser to decide
		/// the outcome and then clear it.
		/// </summary>
		private static bool requestToCreateNewUserWasSent;
		/// <summary>
		/// True until the account-name input box exists; DrawCreateGameCenterUser builds the box on
		/// the first OnGui pass rather than in Awake.
		/// </summary>
		private static bool needToInitializeInputBox;
		/// <summary>
		/// Disables the Start server and Select all buttons between OnStartServerClick and the
		/// ServerCreated event.
		/// </summary>
		private static bool isCreatingServer;

		#endregion

		#region Change name

		/// <summary>
		/// While set, OnGui draws only the rename input in place of the window.
		/// </summary>
		private static bool needToDrawChangeName;

		#endregion

		#region Server

		/// <summary>
		/// In the Games tab, true shows the private-server form (map, time and invite toggles on
		/// friend rows) instead of the invitation list.
		/// </summary>
		private static bool needToDrawCreateServerTab;
		/// <summary>
		/// Ids of friends toggled for the next private game; replaced by a new list when the server
		/// form opens and cleared once the invitation has been sent.
		/// </summary>
		private static System.Collections.Generic.List<int> friendsInvitedToGame = new System.Collections.Generic.List<int>();

		#endregion

		#region FindFriends

		/// <summary>
		/// Edit mode in FindFriends: friend rows show a delete icon, and a click asks to remove the
		/// friend instead of opening the chat.
		/// </summary>
		private static bool isEditingFriends;

		/// <summary>
		/// Search text bound by ref to DrawInput; while it is empty, DrawFindFriendsTab shows
		/// pending friend requests instead of search results.
		/// </summary>
		private static string playerNameToSearch;
		/// <summary>
		/// True while the search field is being edited; DrawFoundFriendsAndPlayers hides the
		/// results meanwhile.
		/// </summary>
		private static bool isKeyboardShowingSearchPlayer;

		/// <summary>
		/// Last results from SearchUsers; replaced by an empty list before each search and on tab
		/// setup, so DrawFoundFriendsAndPlayers can call FindAll on it before any search has run.
		/// </summary>
		private static System.Collections.Generic.List<GameCenterUtils.Models.User> foundUsers;

		#endregion

		#region Messages

		/// <summary>
		/// Local chat history saved in ProfileDataLocal as a serialized string, oldest first; it
		/// holds chat messages only, both received and sent.
		/// </summary>
		private static System.Collections.Generic.List<GameCenterUtils.Models.Message> messages;
		/// <summary>
		/// Incoming chat messages from friends in the latest batch; rebuilt by every
		/// OnPrivateMessagesLoaded call.
		/// </summary>
		private static System.Collections.Generic.List<GameCenterUtils.Models.Message> newIncomingMessages;

		/// <summary>
		/// Selected invitation in the Games tab; DrawGames selects the newest one whenever this is
		/// unset.
		/// </summary>
		private static int selectedMessageId;
		/// <summary>
		/// Set by LoadMessages; OnGui waits until IsLoading is false and then calls
		/// OnPrivateMessagesLoaded, which clears it.
		/// </summary>
		private static bool isNewMessagesLoading;
		/// <summary>
		/// Text bound by ref to the mobile keyboard for the chat input; the desktop path reads
		/// inputBox.Text instead.
		/// </summary>
		private static string messageToUser = string.Empty;
		/// <summary>
		/// Recipient captured when the input opens, so a later change of selection does not
		/// redirect the message being typed.
		/// </summary>
		private static int userIdToSendMessageTo;

		/// <summary>
		/// Request to scroll the chat to its end; it stays set until the slider's content height
		/// matches messagesHeight.
		/// </summary>
		private static bool needToSlideMessagesHistoryToTheBottom;
		private static bool needToDrawMessageInputBox;
		/// <summary>
		/// Chat content height measured on the previous frame and used as the slider's content
		/// height on the next one.
		/// </summary>
		private static int messagesHeight;

		/// <summary>
		/// Unread count per sender id, accumulated across loads; an entry is removed or set to 0
		/// when that sender's chat is opened.
		/// </summary>
		private static System.Collections.Generic.Dictionary<int, int> friendUnreadMessagesCount;

		/// <summary>
		/// allUnreadMessagesCount is the badge total on the Messages tab; newMessagesCount is how
		/// many of the open chat's last lines are drawn in orange; messagesCountOfCurrentUser is
		/// the number of chat lines drawn on the previous frame, 0 right after a friend is
		/// selected.
		/// </summary>
		private static int allUnreadMessagesCount;
		private static int newMessagesCount;
		private static int messagesCountOfCurrentUser;

		#endregion

		#region Games

		/// <summary>
		/// Pending game invitations, at most one per sender: a newer request from the same sender
		/// replaces the older entry in place.
		/// </summary>
		private static readonly System.Collections.Generic.List<GameCenterUtils.Models.Message> commands = new System.Collections.Generic.List<GameCenterUtils.Models.Message>();
		/// <summary>
		/// Set when a push notification triggers a reload, so the Games tab opens once that reload
		/// has been merged.
		/// </summary>
		private static bool openGamesTab = false;

		#endregion

		#endregion

		#region Properties

		/// <summary>
		/// True while the player has no account name yet or the rename input is open.
		/// </summary>
		public static bool IsCreatingOrChangingName
		{
			get
			{
				return string.IsNullOrEmpty(Profile.ProfileData.GameCenterName) || needToDrawChangeName;
			}
		}

		/// <summary>
		/// Falls back to 0 until the player's user record has loaded.
		/// </summary>
		public static int FriendRequestsCount
		{
			get
			{
				return Plugins.GameCenter.LorroBexCenterManager.MineUser != null
					? Plugins.GameCenter.LorroBexCenterManager.MineUser.FriendRequestsCount
					: 0;
			}
		}

		public static int UnreadMessagesCount
		{
			get
			{
				int unreadMessagesCount = Plugins.GameCenter.LorroBexCenterManager.MineUser != null
					? Plugins.GameCenter.LorroBexCenterManager.MineUser.UnreadMessagesCount
					: 0;
				
				return unreadMessagesCount;
			}
		}

		/// <summary>
		/// The server's count is used until invitations are held locally; from then on the local
		/// list's size wins. Example: the server reports 2 and commands holds 3 entries, so the
		/// result is 3.
		/// </summary>
		public static int UnreadCommandsCount
		{
			get
			{
				int unreadCommandsCount = Plugins.GameCenter.LorroBexCenterManager.MineUser != null
					? Plugins.GameCenter.LorroBexCenterManager.MineUser.UnreadCommandsCount
					: 0;

				if (commands != null && commands.Count > 0)
				{
					unreadCommandsCount = commands.Count;
				}

				return unreadCommandsCount;
			}
		}

		/// <summary>
		/// Sorts the manager's own Frends list in place on every read and returns that same list,
		/// so its order as seen elsewhere changes with the tab. Returns null until friends are
		/// loaded.
		/// </summary>
		public static System.Collections.Generic.List<GameCenterUtils.Models.User> FriendsListSortedToDraw
		{
			get
			{
				if (Plugins.GameCenter.LorroBexCenterManager.Frends == null)
				{
					return null;
				}

				var friends = Plugins.GameCenter.LorroBexCenterManager.Frends;

				switch (currentTab)
				{
					// Messages puts friends with the most unread messages first, Games those with
					// the most invitations, FindFriends sorts by name only.
					case Tab.Messages:
						SortFriendsListByMessagesByOnlineByName(friends);
						break;
					case Tab.Games:
						SortFriendsListByGamesRequestsByOnlineByName(friends);
						break;
					case Tab.FindFriends:
						SortFriendsListByName(friends);
						break;
					default:
						// PlayerName and InviteFromFacebook never become currentTab through
						// OnTabClick, so they reach this line only if currentTab is assigned some
						// other way.
						throw new System.ArgumentOutOfRangeException();
				}

				return friends;
			}
		}

		/// <summary>
		/// True when the picture helper returns a picture for the local profile's ids, which
		/// DrawRank uses to decide whether to leave room for the photo.
		/// </summary>
		private static bool IsFacebookPictureAvailable
		{
			get
			{
				var isFacebookPictureAvailable = false;

				isFacebookPictureAvailable = GameCenterUserFacebookPictureHelper.GetFacebookPictureOfUser(Profile.UserId, Profile.FBUserId, null) != null;
				
				return isFacebookPictureAvailable;
			}
		}

		#endregion

		#region Methods

		#region Public methods

		/// <summary>
		/// Call once when the screen opens and pair it with Back, because the handlers added here
		/// are removed only there; calling Awake twice without Back would attach each handler
		/// twice.
		/// </summary>
		public static void Awake()
		{
			Plugins.GameCenter.LorroBexCenterManager.RequestError += GameCenterOnRequestError;
			Assets.Scripts.Utils.Network.PhotonNetworkManager.ServerCreated += NetworkManagerOnServerCreated;

			// The start tab is chosen from invitations already held in commands and the friend
			// list already loaded, before the new messages arrive.
			SetCurrentTab();
			InitializeCurrentTab();

			// Only starts the request; the results are merged in a later OnGui, by which time
			// messages below has been filled from the profile.
			LoadMessages();

			Slider.Reset();
			FriendsSlider.Reset();

			// Restores the saved chat history; OnPrivateMessagesLoaded and SendMessageToUser
			// append to this list, so it has to be filled before either of them runs.
			messages = GameCenterUtils.Models.Message.Deserialize(ProfileDataLocal.ProfileData.GameCenterMessages);

			selectedUserId = NotSelectedUserId;
			selectedMessageId = NotSelectedMessageId;

			// Makes the next OnGui rebuild the name input box in case the player still has no
			// account name.
			needToInitializeInputBox = true;
			requestToCreateNewUserWasSent = false;
			needToDrawChangeName = false;
		}

		/// <summary>
		/// Hides the desktop and mobile keyboards before leaving so neither stays on screen,
		/// detaches the handlers added in Awake, and then performs the common back navigation.
		/// </summary>
		public static void Back()
		{
			if (inputBox != null)
			{
				inputBox.HideKeyboard();
			}

			IphoneKeyboardHelper.HideKeyboard();

			Plugins.GameCenter.LorroBexCenterManager.RequestError -= GameCenterOnRequestError;
			Assets.Scripts.Utils.Network.PhotonNetworkManager.ServerCreated -= NetworkManagerOnServerCreated;

			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Click.OnBackClick();
		}

		/// <summary>
		/// Per-frame IMGUI entry point with three states: no account name yet (creation input),
		/// account data still missing (loading screen or a LoadFrends request), and the full
		/// window. The early return keeps every later draw method from running while MineUser or
		/// Frends is null, and many of them dereference both.
		/// </summary>
		public static void OnGui()
		{
			// Draw tagline
			DrawDialogName();

			if (string.IsNullOrEmpty(Profile.ProfileData.GameCenterName))
			{
				DrawCreateGameCenterUser();
			}
			else
			{
				if (Plugins.GameCenter.LorroBexCenterManager.MineUser == null || Plugins.GameCenter.LorroBexCenterManager.Frends == null)
				{
					if (Plugins.GameCenter.LorroBexCenterManager.IsLoading)
					{
						// Draw loading screen
						Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawLoadingScreen(OnlineOfflineGreenRedOpacity);
					}
					else
					{
						// Starts loading when user or friends are missing and nothing is in
						// progress; the loading screen then shows from the next frame on.
						Plugins.GameCenter.LorroBexCenterManager.LoadFrends();
					}

					return;
				}

				// A push notification asking for private messages triggers one reload; the command
				// is reset so it is not handled again, and openGamesTab defers the switch to Games
				// until the reload has been merged.
				if (CommonGameObject.PushNotificationCommand == Assets.Plugins.PushPlugin.PushCommand.plCommand_LoadingPrivateMessages)
				{
					LoadMessages();
					CommonGameObject.PushNotificationCommand = Assets.Plugins.PushPlugin.PushCommand.plNone;
					openGamesTab = true;
				}

				// Completion is detected by polling: LoadMessages set the flag, and the first
				// frame with IsLoading false merges the manager's UserMessages.
				if (!Plugins.GameCenter.LorroBexCenterManager.IsLoading && isNewMessagesLoading)
				{
					OnPrivateMessagesLoaded();

					if (openGamesTab) {
						// Switching after the merge means the Games list already holds the newly
						// arrived invitations when it is first drawn; OnTabClick also resets
						// selection and scrolling.
						OnTabClick(new object[]{Tab.Games});
						openGamesTab = false;
					}
				}

				if (needToDrawChangeName)
				{
					DrawChangeNameInput();
				}
				else
				{
					// Draw window
					DrawWindow();
				}
			}
		}

		// To execute in Unity Update
		public static void Update()
		{
			// Game-loop counterpart to OnGui; GuiMenuNewServer is updated only while its map
			// slider is on screen in the server form.
			FriendsSlider.Update();
			Slider.Update();

			if (currentTab == Tab.Games && needToDrawCreateServerTab)
			{
				GuiMenuNewServer.Update();
			}
		}

		/// <summary>
		/// Plain case-sensitive substring checks for all three words; DrawNameInputBox and
		/// DrawChangeNameInput lowercase LastError first, while GameCenterOnRequestError passes the
		/// error as received.
		/// </summary>
		private static bool IsUserAlreadyExistsError(string errorMessage)
		{
			return errorMessage.Contains("user") && errorMessage.Contains("already") && errorMessage.Contains("exists");
		}

		/// <summary>
		/// A duplicate-name error is not shown as a notification; the name input views report it
		/// through their own alert with the entered name.
		/// </summary>
		private static void GameCenterOnRequestError(string error)
		{
			if (!IsUserAlreadyExistsError(error))
			{
				AlertHelper.AddNotification(error);
			}
		}

		/// <summary>
		/// Raised when the created server is ready; re-enables the server buttons and sends the
		/// invitations collected in friendsInvitedToGame.
		/// </summary>
		private static void NetworkManagerOnServerCreated(Irrelevant.Assets.Scripts.Utils.Network.ServerInformation serverInformation)
		{
			isCreatingServer = false;
			InviteFriendsToCreatedGame(serverInformation);
		}

		#endregion

		#region Tagline

		/// <summary>
		/// The objects parameter lets this method also serve as the alert callback for retrying
		/// after a failed creation. Cancelling leaves the whole screen through Back, since OnGui
		/// shows only this input for as long as the profile has no name.
		/// </summary>
		private static void InitializeInputBoxForCreatingGameCenterName(object[] objects)
		{
			inputBox = new InputBox(
				string.Empty,
				Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.CreatingAProfile).ToUpper(),
				Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.EnterAUniqueName),
				PlayerNameMaxLength,
				Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Ok),
				OnCreateGameCenterName,
				null,
				objects1 => Back());

			needToInitializeInputBox = false;
		}

		/// <summary>
		/// Empty names are ignored and the box stays open. The pilot names are joined with commas
		/// and sent as the user's description, which the request list and the chat header later
		/// show with ", " separators; for example pilots A and B give "A,B".
		/// </summary>
		private static void OnCreateGameCenterName(object[] objects)
		{
			var mineNickname = inputBox.Text;
			if (!string.IsNullOrEmpty(mineNickname))
			{
				var pilotsString = string.Join(",", System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(Profile.Pilots, p => p.Name)));

				// On creation AddFacebookFrendsToFrends is passed as the completion callback,
				// while the rename path passes null.
				Plugins.GameCenter.LorroBexCenterManager.UpdateUser(mineNickname, pilotsString, Profile.UserId, Profile.FBUserId,
					FacebookBinding.AddFacebookFrendsToFrends);
				requestToCreateNewUserWasSent = true;
			}
		}

		/// <summary>
		/// The first call only builds the input box; it is drawn from the next frame on.
		/// </summary>
		private static void DrawCreateGameCenterUser()
		{
			if (needToInitializeInputBox)
			{
				InitializeInputBoxForCreatingGameCenterName(null);
			}
			else
			{
				DrawNameInputBox();
			}
		}

		/// <summary>
		/// After submission it shows the loading screen while the request runs; then on failure it
		/// raises an alert whose callback rebuilds the input for another try, and on success it
		/// stores the server's name in the profile and switches to FindFriends.
		/// </summary>
		private static void DrawNameInputBox()
		{
			if (requestToCreateNewUserWasSent)
			{
				if (Plugins.GameCenter.LorroBexCenterManager.IsLoading)
				{
					// Draw loading screen
					Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawLoadingScreen(OnlineOfflineGreenRedOpacity);
				}
				else
				{
					if (Plugins.GameCenter.LorroBexCenterManager.MineUser == null)
					{
						// Lowercased so IsUserAlreadyExistsError matches regardless of the casing
						// in the server's text.
						var error = Plugins.GameCenter.LorroBexCenterManager.LastError.ToLower();
						AlertHelper.AddAlert(
							Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Notification),
							IsUserAlreadyExistsError(error)
								? string.Format(
									Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.UserWithTheNameAlreadyExists),
									inputBox.Text)
								: Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Error),
							false, InitializeInputBoxForCreatingGameCenterName);
					}
					else
					{
						Profile.ProfileData.GameCenterName = Plugins.GameCenter.LorroBexCenterManager.MineUser.Name;
						OnTabClick(new object[]{Tab.FindFriends});
					}

					// Cleared in both outcomes so the result is handled only once; afterwards
					// either the profile name is set or the alert drives the retry.
					requestToCreateNewUserWasSent = false;
				}
			}
			else
			{
				inputBox.OnGui();
			}
		}

		#endregion

		#region Dialog

		/// <summary>
		/// Start tab: Games when invitations are pending, FindFriends when the friend list has
		/// loaded and is empty, otherwise Messages. A null Frends list, meaning not loaded yet,
		/// keeps Messages.
		/// </summary>
		private static void SetCurrentTab()
		{
			currentTab = Tab.Messages;

			if (UnreadCommandsCount > 0 || (commands != null && commands.Count > 0))
			{
				currentTab = Tab.Games;
				return;
			}

			if (Plugins.GameCenter.LorroBexCenterManager.Frends != null && Plugins.GameCenter.LorroBexCenterManager.Frends.Count == 0)
			{
				currentTab = Tab.FindFriends;
				return;
			}
		}

		/// <summary>
		/// Every tab switch resets both sliders and the selection before the tab-specific setup
		/// runs.
		/// </summary>
		private static void InitializeCurrentTab()
		{
			ResetSlidersAndSelected();

			switch (currentTab)
			{
				case Tab.Messages:
					InitializeMessageTab();
					break;
				case Tab.Games:
					InitializeGamesTab();
					break;
				case Tab.FindFriends:
					InitializeFindFriendsTab();
					break;
			}
		}

		/// <summary>
		/// Closes any chat input left open from an earlier visit to the tab.
		/// </summary>
		private static void InitializeMessageTab()
		{
			needToDrawMessageInputBox = false;
		}

		/// <summary>
		/// The server form opens directly only when there are no invitations, neither local nor
		/// counted by the server; otherwise the invitation list comes first with a Create server
		/// button under it.
		/// </summary>
		private static void InitializeGamesTab()
		{
			needToDrawCreateServerTab = commands != null && commands.Count == 0 && UnreadCommandsCount == 0;
		}

		/// <summary>
		/// Sets the game time to 300 seconds, shown as 5:00, and starts with nobody invited.
		/// </summary>
		private static void InitializeServerTab()
		{
			GuiMenuNewServer.ResetSliderPosition();

			Options.GameTime = 300;
			friendsInvitedToGame = new System.Collections.Generic.List<int>();
			isCreatingServer = false;
		}

		/// <summary>
		/// An empty list rather than null, so DrawFoundFriendsAndPlayers can filter it before any
		/// search has run.
		/// </summary>
		private static void InitializeFindFriendsTab()
		{
			foundUsers = new System.Collections.Generic.List<GameCenterUtils.Models.User>();
			isKeyboardShowingSearchPlayer = false;
			playerNameToSearch = string.Empty;
			isEditingFriends = false;
		}

		/// <summary>
		/// Both sliders go back to their start and no user or message stays selected.
		/// </summary>
		private static void ResetSlidersAndSelected()
		{
			Slider.Reset();
			FriendsSlider.Reset();

			selectedUserId = NotSelectedUserId;
			selectedMessageId = NotSelectedMessageId;
		}

		private static void SortFriendsListByName(System.Collections.Generic.List<GameCenterUtils.Models.User> friends)
		{
			friends.Sort(UsersComparisonByName);
		}

		private static void SortFriendsListByOnlineByName(System.Collections.Generic.List<GameCenterUtils.Models.User> friends)
		{
			friends.Sort(UsersComparisonByOnlineByName);
		}

		private static void SortFriendsListByMessagesByOnlineByName(System.Collections.Generic.List<GameCenterUtils.Models.User> friends)
		{
			friends.Sort(UsersComparisonByMessagesByOnlineByName);
		}

		private static void SortFriendsListByGamesRequestsByOnlineByName(System.Collections.Generic.List<GameCenterUtils.Models.User> friends)
		{
			friends.Sort(UsersComparisonByGamesRequestsByOnlineByName);
		}

		/// <summary>
		/// All comparers below compare names upper-cased with an ordinal comparison, so the order
		/// ignores case and does not depend on the current culture.
		/// </summary>
		private static int UsersComparisonByName(GameCenterUtils.Models.User user, GameCenterUtils.Models.User user1)
		{
			return string.Compare(user.Name.ToUpper(), user1.Name.ToUpper(), System.StringComparison.Ordinal);
		}

		private static int UsersComparisonByOnlineByName(GameCenterUtils.Models.User user, GameCenterUtils.Models.User user1)
		{
			// Negating bool.CompareTo puts online users first: true compares greater than false,
			// so -1 * 1 = -1 orders an online user before an offline one.
			int compareResult = -1 * user.IsOnline.CompareTo(user1.IsOnline);
			if (compareResult == 0)
			{
				compareResult = string.Compare(user.Name.ToUpper(), user1.Name.ToUpper(), System.StringComparison.Ordinal);
			}

			return compareResult;
		}

		private static int UsersComparisonByMessagesByOnlineByName(GameCenterUtils.Models.User user, GameCenterUtils.Models.User user1)
		{
			// Most unread messages first, then online before offline, then by name. Example: A
			// with 2 unread and offline sorts before B with 0 unread and online.
			int compareResult = -1 * GetUnreadMessagesCountForFriend(user.Id).CompareTo(GetUnreadMessagesCountForFriend(user1.Id));
			if (compareResult == 0)
			{
				compareResult = -1 * user.IsOnline.CompareTo(user1.IsOnline);
				if (compareResult == 0)
				{
					compareResult = string.Compare(user.Name.ToUpper(), user1.Name.ToUpper(), System.StringComparison.Ordinal);
				}
			}

			return compareResult;
		}

		private static int UsersComparisonByGamesRequestsByOnlineByName(GameCenterUtils.Models.User user, GameCenterUtils.Models.User user1)
		{
			// Same three-level order keyed by GetNewItemsCountForFriend, which in the Games tab
			// counts a friend's pending invitations and gives 0 while the server form is shown.
			int compareResult = -1 * GetNewItemsCountForFriend(user.Id).CompareTo(GetNewItemsCountForFriend(user1.Id));
			if (compareResult == 0)
			{
				compareResult = -1 * user.IsOnline.CompareTo(user1.IsOnline);
				if (compareResult == 0)
				{
					compareResult = string.Compare(user.Name.ToUpper(), user1.Name.ToUpper(), System.StringComparison.Ordinal);
				}
			}

			return compareResult;
		}

		/// <summary>
		/// Returns 0 before the first load and for senders without an entry.
		/// </summary>
		private static int GetUnreadMessagesCountForFriend(int friendId)
		{
			if (friendUnreadMessagesCount == null)
			{
				return 0;
			}

			return friendUnreadMessagesCount.ContainsKey(friendId) ? friendUnreadMessagesCount[friendId] : 0;
		}

		/// <summary>
		/// Moves the friend's unread count into newMessagesCount, so those lines are highlighted in
		/// the chat, and takes them off the tab total. Setting messagesCountOfCurrentUser to 0
		/// keeps the first chat frame from marking anything new, since that frame has to count the
		/// lines first. Returns early, leaving these fields unchanged, when no messages have been
		/// loaded yet.
		/// </summary>
		private static void InitializeMessagesOnFriendClick(int friendId)
		{
			needToDrawMessageInputBox = false;

			if (friendUnreadMessagesCount == null)
			{
				return;
			}

			newMessagesCount = friendUnreadMessagesCount.ContainsKey(friendId) ? friendUnreadMessagesCount[friendId] : 0;
			if (newMessagesCount > 0)
			{
				friendUnreadMessagesCount.Remove(friendId);
			}

			// Example: a total of 5 with 2 from this friend leaves a total of 3 and
			// newMessagesCount 2.
			allUnreadMessagesCount -= newMessagesCount;
			messagesCountOfCurrentUser = 0;
			needToSlideMessagesHistoryToTheBottom = true;
		}

		/// <summary>
		/// Counts a batch of incoming messages per sender and adds them to the counts kept from
		/// earlier loads. If a chat is open, that sender's share is taken out at once: it becomes
		/// newMessagesCount for highlighting, its entry is set to 0 and the total is reduced.
		/// </summary>
		private static void InitializeUserMessagesCountDictionary(System.Collections.Generic.List<GameCenterUtils.Models.Message> newMessages)
		{
			if (friendUnreadMessagesCount == null)
			{
				friendUnreadMessagesCount = new System.Collections.Generic.Dictionary<int, int>();
			}

			foreach (var message in newMessages)
			{
				if (friendUnreadMessagesCount.ContainsKey(message.SentUserId))
				{
					friendUnreadMessagesCount[message.SentUserId]++;
				}
				else
				{
					friendUnreadMessagesCount.Add(message.SentUserId, 1);
				}
			}

			// Example: chat with user 7 open, batch with two messages from 7 and one from 9 gives
			// counts 7:2 and 9:1, then newMessagesCount 2 and entry 7 set to 0, and the caller's
			// total rises by 3 - 2 = 1.
			if (selectedUserId != NotSelectedUserId)
			{
				newMessagesCount = 0;
				if (friendUnreadMessagesCount.ContainsKey(selectedUserId))
				{
					newMessagesCount = friendUnreadMessagesCount[selectedUserId];
					friendUnreadMessagesCount[selectedUserId] = 0;
					allUnreadMessagesCount -= newMessagesCount;
				}
			}
		}

		/// <summary>
		/// Back button and Friends title drawn in all three OnGui states.
		/// </summary>
		private static void DrawDialogName()
		{
			var caption = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Back);
			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawMainTopButton(caption, Back);

			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawTitle(
				Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Friends));
		}

		/// <summary>
		/// Draw order matters: the content goes after the columns, and the chat input last so it
		/// covers everything else.
		/// </summary>
		private static void DrawWindow()
		{
			// On desktop other buttons are switched off while the chat input box is open, so
			// clicks on the window under it are ignored; the flag is set back to true before the
			// input itself is drawn.
			if (!Version.IsMobileOs)
			{
				ButtonHelper.NeedToDrawButton = !needToDrawMessageInputBox;
			}

			DrawBackground();
			DrawFriendsList(GetFriendsCaption());
			DrawProfile();
			DrawTabs();
			
			DrawContent();

			ButtonHelper.NeedToDrawButton = true;

			if (needToDrawMessageInputBox)
			{
				if (Version.IsMobileOs)
				{
					// On mobile the native keyboard edits messageToUser and the call returns true
					// when the user submits.
					if (IphoneKeyboardHelper.DrawIphoneKeyboard(
						ref messageToUser, 
						Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.EnterAMessage), 
						MessageMaxLength))
					{
						SendMessageToUser(null);
					}
				}
				else
				{
					inputBox.OnGui();
				}
			}
		}

		/// <summary>
		/// Window background drawn at 10, 54 at the texture's own size.
		/// </summary>
		private static void DrawBackground()
		{
			var backgroundTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuTopScoresBack"];
			var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 10, 54, backgroundTexture.width, backgroundTexture.height,
				LeftNotScaleFrom, TopNotScaleFrom);
			UnityEngine.GUI.DrawTexture(rect, backgroundTexture);
		}

		/// <summary>
		/// Caption over the friends list: in Games it reads like "Invite to a game (3)" with the
		/// invited count, but only in the server form and empty otherwise. The FindFriends text is
		/// not drawn, because that tab puts the Edit button in its place.
		/// </summary>
		private static string GetFriendsCaption()
		{
			string label;

			switch (currentTab)
			{
				case Tab.Messages:
					label = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Chat);
					break;
				case Tab.Games:
					label = needToDrawCreateServerTab
						? string.Format(
							"{0} ({1})",
							Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.InviteToAGame),
							friendsInvitedToGame.Count)
						: string.Empty;
					break;
				case Tab.FindFriends:
					label = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.RemoveFromFriends);
					break;
				default:
					throw new System.ArgumentOutOfRangeException();
			}

			return label;
		}

		/// <summary>
		/// Copies the tab-sorted friends and, in FindFriends, appends incoming friend requests;
		/// those rows are drawn as unconfirmed because IsFrendOfMine is false for them. Nothing is
		/// drawn when the combined list is empty.
		/// </summary>
		private static void DrawFriendsList(string label = null)
		{
			var itemsToDraw = new System.Collections.Generic.List<GameCenterUtils.Models.User>();
			if (FriendsListSortedToDraw != null)
			{
				// Copied so that appending requests does not change the manager's list.
				itemsToDraw = new System.Collections.Generic.List<GameCenterUtils.Models.User>(FriendsListSortedToDraw);
			}

			if (currentTab == Tab.FindFriends && Plugins.GameCenter.LorroBexCenterManager.MineFrendsRequests != null)
			{
				itemsToDraw.AddRange(Plugins.GameCenter.LorroBexCenterManager.MineFrendsRequests);
			}

			if (itemsToDraw.Count > 0)
			{
				var top = FriendsTop - 2;

				// Draw edit button
				if (currentTab == Tab.FindFriends)
				{
					DrawEditFriendsListButton();
				}
				else if (!string.IsNullOrEmpty(label))
				{
					var labelStyle = StyleHelper.LabelStyle;
					labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
					labelStyle.alignment = UnityEngine.TextAnchor.UpperCenter;

					Assets.Scripts.Localization.FontHelper.SetFontSize(FontSize.Pt24);

                    var labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, FriendsLeft - 10, top, FriendsWidth + 20, 35,
                        LeftNotScaleFrom, TopNotScaleFrom);
                    
					LabelHelper.GuiLabel(labelRect, label, labelStyle);
				}

				// The list starts under the header: 43 below the Edit button, 32 below a caption.
				var listTop = top + (currentTab == Tab.FindFriends ? 43 : 32);

				// The viewport shows 11 rows, 11 * 45 = 495 units. Example: 20 rows give 900 units
				// of content, so the slider can scroll by 405.
				var maxVisibleItemsCount = 11;
				var containingSpaceWidth = FriendItemFullHeight * maxVisibleItemsCount;

				var overallSpaceWidth = itemsToDraw.Count * FriendItemFullHeight;

				FriendsSlider.BeginSlider(FriendsLeft, listTop, FriendsWidth, containingSpaceWidth, LeftNotScaleFrom, TopNotScaleFrom,
					0, 0, FriendsWidth, overallSpaceWidth);

				// Draw slider
				var friendIndex = 0;
				foreach (var friend in itemsToDraw)
				{
					var itemTopPosition = friendIndex * FriendItemFullHeight;
					// Rows outside the viewport skip all drawing, including the picture lookup;
					// friendIndex still advances so positions stay fixed.
					var isItemVisible = FriendsSlider.IsRectVisibleVerticale(itemTopPosition, FriendItemFullHeight);
					if (isItemVisible)
					{
						var isSelected = friend.Id == selectedUserId;
						var newItemsCountForFriend = GetNewItemsCountForFriend(friend.Id);
						var icon = GetIconForFriend(friend.Id);
						
						var userPicture = GameCenterUserFacebookPictureHelper.GetFacebookPictureOfUser(friend.UserId, friend.FBUserId, null);

						DrawFriend(friendIndex, friend.Id, !Plugins.GameCenter.LorroBexCenterManager.IsFrendOfMine(friend.Id), isSelected,
							friend.IsOnline, friend.Name, newItemsCountForFriend, icon, userPicture,
							friend.UserId, friend.FBUserId);
					}

					friendIndex++;
				}

				FriendsSlider.EndSlider();
				FriendsSlider.DrawVerticalScrollBar(FriendsLeft + FriendsWidth + 1, listTop, containingSpaceWidth - 4, LeftNotScaleFrom, TopNotScaleFrom);
			}
		}

		/// <summary>
		/// Badge count for a friend row in the current tab; FindFriends rows have none.
		/// </summary>
		private static int GetNewItemsCountForFriend(int friendId)
		{
			int newItemsCount = 0;
			switch (currentTab)
			{
				case Tab.Messages:
					newItemsCount = GetUnreadMessagesCountForFriend(friendId);
					break;
				case Tab.Games:
					newItemsCount = needToDrawCreateServerTab ? 0 : commands.FindAll(message => message.SentUserId == friendId).Count;
					break;
				case Tab.FindFriends:
					break;
				default:
					throw new System.ArgumentOutOfRangeException("tab " + currentTab);
			}

			return newItemsCount;
		}

		/// <summary>
		/// Icon at the right of a friend row: in the server form a check or a plus by invite state,
		/// in edit mode a delete icon, otherwise none.
		/// </summary>
		private static UnityEngine.Texture GetIconForFriend(int friendId)
		{
			UnityEngine.Texture icon = null;
			switch (currentTab)
			{
				case Tab.Messages:
					break;
				case Tab.Games:
					if (needToDrawCreateServerTab)
					{
						icon = IsInviteToGameSent(friendId)
							? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterOk"]
							: GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterAdd"];
					}
					break;
				case Tab.FindFriends:
					if (isEditingFriends)
					{
						icon = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterDelete"];
					}
					break;
				default:
					throw new System.ArgumentOutOfRangeException("tab " + currentTab);
			}

			return icon;
		}

		/// <summary>
		/// Draws one row of the friends list inside FriendsSlider, so its coordinates are relative
		/// to the slider content and no reference size is passed. From left to right: picture or
		/// status icon, name, unread count at the right edge and an optional icon; the whole row is
		/// a button that calls OnFriendClick with id and name.
		/// </summary>
		private static void DrawFriend(
			int index, 
			int friendId, 
			bool isNotConfirmed, 
			bool isSelected, 
			bool isOnline, 
			string friendName,
			int unreadMessagesCount, 
			UnityEngine.Texture icon, 
			UnityEngine.Texture userPicture,
			int profileUserId,
			string fbUserId)
		{

			var itemTopPosition = index * FriendItemFullHeight;

			Assets.Scripts.Localization.FontHelper.SetFontSize(FontSize.Pt24);

			// Draw background
			var backTexture = index % 2 == 0
				? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterTab1"]
				: GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterTab2"];

			// Rows alternate between two backgrounds by index parity; the selected texture
			// replaces both.
			if (isSelected)
			{
				backTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterTabSelected"];
			}

			var backgroundRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, itemTopPosition, FriendsWidth, backTexture.height);
			UnityEngine.GUI.DrawTexture(backgroundRect, backTexture);

			int itemHeight = FriendItemHeight;
            UnityEngine.Rect userPictureRect;
			UnityEngine.GUIStyle labelStyle = StyleHelper.LabelStyle;

			Assets.Scripts.Localization.FontHelper.SetFontSize(FontSize.Pt24);
            if (userPicture != null)
			{
				ColorHelper.ResetOpacity();

				// Fits the picture into 33 x 33 keeping its aspect ratio, enlarging small pictures
				// too. Example: 66 x 50 gives scale 2 and 33 x 25, centered in a 40 x 38 box at x
				// 3 with a vertical offset of 6.
				float scale = UnityEngine.Mathf.Max((userPicture.width / 33.0f), (userPicture.height / 33.0f));
				int newHeight = (int)(userPicture.height / scale);
				int newWidth = (int)(userPicture.width / scale);

                userPictureRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, (40 - newWidth) / 2, itemTopPosition + (38 - newHeight) / 2, newWidth, newHeight);
				UnityEngine.GUI.DrawTexture(userPictureRect, userPicture);

                ColorHelper.ResetOpacity();

                // The picture becomes a link to the user's Facebook page when the helper returns a
                // URL for them.
                string fbUserUrl = GameCenterUserFacebookPictureHelper.GetFacebookUrl(profileUserId, fbUserId);
                if (!string.IsNullOrEmpty(fbUserUrl))
                {
                    ButtonHelper.Button(userPictureRect, Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Click.GoToFacebookUserPage, new object[] { fbUserUrl });
                }
			}
            // Status icons are drawn at reduced opacity; ResetOpacity below restores full alpha
            // for unconfirmed users and after drawing.
            ColorHelper.SetOpacity(OnlineOfflineGreenRedOpacity);

			UnityEngine.Texture onlineOfflineIcon = isOnline
				? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterOnline"]
				: GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterOffline"];

			// With a picture, a small ball replaces the large status icon; unconfirmed users get
			// the grey ball, or the unknown icon when there is no picture.
			if (userPicture != null)
			{
				onlineOfflineIcon = isOnline
					? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuBallGreen"]
					: GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuBallRed"];
			}

			if (isNotConfirmed)
			{
                ColorHelper.ResetOpacity();
				onlineOfflineIcon = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterUnknown"];
				if (userPicture != null)
				{
					onlineOfflineIcon = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuBallGrey"];
				}
			}

			if (userPicture == null)
			{
				// Without a picture the status icon is fitted into 35 x 28 and only ever shrunk,
				// since ballScale is held at 1 or more. Example: 70 x 28 gives scale 2 and 35 x
				// 14, centered vertically in the 41-unit row.
				var ballScale = UnityEngine.Mathf.Max(onlineOfflineIcon.height / 28.0f, onlineOfflineIcon.width / 35.0f);
				if (ballScale < 1)
				{
					ballScale = 1;
				}

				userPictureRect =
					RectHelper.CreateScaledRect(
						ScaleType.ScalePosition,
						4, 
						itemTopPosition + (itemHeight - (int)(onlineOfflineIcon.height / ballScale)) / 2, 
						(int)(onlineOfflineIcon.width / ballScale), 
						(int)(onlineOfflineIcon.height / ballScale));

				// Draw online/offline icon
				UnityEngine.GUI.DrawTexture(userPictureRect, onlineOfflineIcon);
			}
			else if (isOnline || isNotConfirmed)
			{
                // With a picture the ball is drawn only for online or unconfirmed users, at x 160;
                // offline friends with a picture show no ball.
                ColorHelper.ResetOpacity();

                // Draw online/offline icon
                userPictureRect =
                    RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition,
                    160,
                    itemTopPosition + 14,
                    10,
                    10);
                UnityEngine.GUI.DrawTexture(userPictureRect, onlineOfflineIcon);
			}

			ColorHelper.ResetOpacity();

			int nameOffsetRight = 10;

			// The unread count is drawn right-aligned and its width shortens the name area.
			// Example: "(3)" measuring 20 leaves 200 - 40 - 10 - 20 = 130 for the name; without a
			// count the name gets 160.
			var needToDrawUnreadMessages = unreadMessagesCount > 0;

			int unreadMessagesCountWith = 0;
			if (needToDrawUnreadMessages)
			{
				string unreadMessagesString = "(" + unreadMessagesCount + ")";
                unreadMessagesCountWith = StyleHelper.GetStringWidth(unreadMessagesString, labelStyle);

				userPictureRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, itemTopPosition + 5, FriendsWidth - nameOffsetRight, 100);
                labelStyle.normal.textColor = isSelected
					? ColorHelper.OrangeColor
					: ColorHelper.LightGreyColor;
				labelStyle.alignment = UnityEngine.TextAnchor.UpperRight;
				LabelHelper.GuiLabel(userPictureRect, unreadMessagesString, labelStyle);
			}

			int avatarOffsetRight = 40;

			var nameMaxWidth = needToDrawUnreadMessages ? FriendsWidth - avatarOffsetRight - nameOffsetRight - unreadMessagesCountWith : FriendsWidth - avatarOffsetRight;
			userPictureRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, avatarOffsetRight, itemTopPosition + 5, nameMaxWidth, 100);
			labelStyle.normal.textColor = isSelected
				? ColorHelper.OrangeColor
				: ColorHelper.LightGreyColor;
			labelStyle.alignment = UnityEngine.TextAnchor.UpperLeft;
			LabelHelper.GuiLabel(userPictureRect, friendName, labelStyle);

			if (icon != null)
			{
				userPictureRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, FriendsWidth - icon.width - 5, itemTopPosition + (itemHeight - icon.height) / 2, icon.width, icon.height);
				UnityEngine.GUI.DrawTexture(userPictureRect, icon);
			}

			// The row button carries the name as well, which OnDeleteClick needs for rows that are
			// pending requests.
			ButtonHelper.Button(backgroundRect, OnFriendClick, new object[] { friendId, friendName });
		}

		/// <summary>
		/// Profile block at the top of the tab column: photo, rank beside it, and the name button
		/// below.
		/// </summary>
		private static void DrawProfile()
		{
			DrawProfileBackground();
			var widthOfDrawnPhoto = DrawPhoto();

			DrawRank(widthOfDrawnPhoto);

			DrawProfileTab();
		}

		/// <summary>
		/// Half-transparent background behind the profile block, 100 tall.
		/// </summary>
		private static void DrawProfileBackground()
		{
			var backgroundTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
			var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, TabsLeft, TabsTop, TabsWidth, 100, LeftNotScaleFrom, TopNotScaleFrom);
			ColorHelper.SetOpacity(0.6f);
			UnityEngine.GUI.DrawTexture(rect, backgroundTexture);
			ColorHelper.ResetOpacity();
		}

		/// <summary>
		/// Fits the player's picture so its longer side is 76 and centers it vertically in 90.
		/// Example: 152 x 100 becomes 76 x 50 at a vertical offset of 20. Returns the horizontal
		/// room used, width plus PlayerNameMaxLength plus 4, which is 90 here, or 0 without a
		/// picture, for DrawRank to start from.
		/// </summary>
		private static int DrawPhoto()
		{
			int photoWidth = 0;

			var facebookAvatarTexture =
				GameCenterUserFacebookPictureHelper.GetFacebookPictureOfUser(Plugins.GameCenter.LorroBexCenterManager.MineUser.UserId, Plugins.GameCenter.LorroBexCenterManager.MineUser.FBUserId, null);

			if (facebookAvatarTexture != null)
			{
				var textureScale = UnityEngine.Mathf.Max(facebookAvatarTexture.width, facebookAvatarTexture.height);
				int maxSize = 76;
                var photoRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, TabsLeft + 7, TabsTop + (90 - maxSize * facebookAvatarTexture.height / textureScale) / 2, maxSize * facebookAvatarTexture.width / textureScale, maxSize * facebookAvatarTexture.height / textureScale, LeftNotScaleFrom, TopNotScaleFrom);
                UnityEngine.GUI.DrawTexture(photoRect, facebookAvatarTexture, UnityEngine.ScaleMode.ScaleToFit);

				photoWidth = maxSize * facebookAvatarTexture.width / textureScale + PlayerNameMaxLength + 4;
			}

			return photoWidth;
		}

		/// <summary>
		/// Places the rank icon and its name in the room to the right of the photo. Example without
		/// photo: offset 10, area width 200 - 10 - 10 = 180, so a 90 x 108 icon gets scale max(0.5,
		/// 2) = 2 and is drawn 45 x 54, centered. Icons are only shrunk, never enlarged.
		/// </summary>
		private static void DrawRank(int photoWidth)
		{
			bool isPhotoAvailable = IsFacebookPictureAvailable;

			int nameOffsetRight = isPhotoAvailable ? photoWidth + 5 : PlayerNameMaxLength;

			Assets.Scripts.Localization.FontHelper.SetFontSize(FontSize.Pt24);

			var rankTexture = RankHelper.GetTextureOfRank(Profile.Pilot.Rank);
            int areaWidth = TabsWidth - 10 - nameOffsetRight;
            int areaHeight = 54;
            float scale = UnityEngine.Mathf.Max((float)rankTexture.width / (float)areaWidth, (float)rankTexture.height / (float)areaHeight);
            if (scale < 1)
            {
                scale = 1;
            }
            int newWidth = (int)(rankTexture.width / scale);
            int newHeight = (int)(rankTexture.height / scale);
            var photoRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, TabsLeft + nameOffsetRight + (areaWidth - newWidth) / 2, 70 + (areaHeight - newHeight) / 2, newWidth, newHeight, LeftNotScaleFrom, TopNotScaleFrom);
			UnityEngine.GUI.DrawTexture(photoRect, rankTexture);

			photoRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, TabsLeft + nameOffsetRight, 120, areaWidth, 100, LeftNotScaleFrom, TopNotScaleFrom);
			var labelStyle = StyleHelper.LabelStyle;
			labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
			labelStyle.alignment = UnityEngine.TextAnchor.UpperCenter;
			LabelHelper.GuiLabel(photoRect, RankHelper.GetRankString(Profile.Pilot.Rank), labelStyle);
		}

		/// <summary>
		/// The player's name is drawn as a tab button; clicking it starts the rename flow through
		/// OnTabClick.
		/// </summary>
		private static void DrawProfileTab()
		{
			DrawTab(Tab.PlayerName);
		}

		/// <summary>
		/// Draws the player's name as a selected-style button over the friends column; a click asks
		/// to confirm a rename.
		/// </summary>
		private static void DrawMyName()
		{
			var top = FriendsTop;
			var left = FriendsLeft;

			Assets.Scripts.Localization.FontHelper.SetFontSize(FontSize.Pt24);

			var backTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterTabSelected"];
			var backgroundRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, FriendsWidth, backTexture.height, LeftNotScaleFrom, TopNotScaleFrom);
			UnityEngine.GUI.DrawTexture(backgroundRect, backTexture);

			var labelStyle = StyleHelper.LabelStyle;
			var nameRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 6, FriendsWidth, 100, LeftNotScaleFrom, TopNotScaleFrom);
			labelStyle.normal.textColor = ColorHelper.LightBlueColor;
			labelStyle.alignment = UnityEngine.TextAnchor.UpperCenter;
			LabelHelper.GuiLabel(nameRect, Plugins.GameCenter.LorroBexCenterManager.MineUser.Name, labelStyle);

			ButtonHelper.Button(backgroundRect, OnMyNameClick);
		}

		private static void OnMyNameClick()
		{
			AlertHelper.AddAlert(
				Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Confirmation),
				Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.DoYouReallyWantToChangeName),
				true,
				InitializeInputBoxForChangeName);
		}

		/// <summary>
		/// Alert callback after a rename is confirmed: replaces inputBox, switches OnGui to the
		/// rename view and clears any pending request flag. It is also the retry callback after a
		/// failed rename.
		/// </summary>
		private static void InitializeInputBoxForChangeName(object[] objects)
		{
			inputBox = new InputBox(
				string.Empty,
				Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.ChangingName).ToUpper(),
				Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.EnterAUniqueName),
				PlayerNameMaxLength,
				Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Ok),
				OnChangeGameCenterName,
				null,
				OnChangeGameCenterNameCancel);

			needToDrawChangeName = true;
			requestToCreateNewUserWasSent = false;
		}

		private static void OnChangeGameCenterNameCancel(object[] objects)
		{
			needToDrawChangeName = false;
		}

		/// <summary>
		/// Sends UpdateUser with the new name and no completion callback; DrawChangeNameInput polls
		/// for the outcome.
		/// </summary>
		private static void OnChangeGameCenterName(object[] objects)
		{
			var mineNickname = inputBox.Text;
			if (!string.IsNullOrEmpty(mineNickname))
			{
				var pilotsString = string.Join(",", System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(Profile.Pilots, p => p.Name)));

				Plugins.GameCenter.LorroBexCenterManager.UpdateUser(mineNickname, pilotsString, Profile.UserId, Profile.FBUserId, null);
				requestToCreateNewUserWasSent = true;
			}
		}

		/// <summary>
		/// Resends the current name with the profile's present Facebook id, with
		/// AddFacebookFrendsToFrends as callback; MineUser has to be loaded, as its Name is read
		/// without a check.
		/// </summary>
		public static void AddGameCenterFBUserID()
		{
			if (!string.IsNullOrEmpty(Plugins.GameCenter.LorroBexCenterManager.MineUser.Name))
			{
				var pilotsString = string.Join(",", System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(Profile.Pilots, p => p.Name)));

				Plugins.GameCenter.LorroBexCenterManager.UpdateUser(Plugins.GameCenter.LorroBexCenterManager.MineUser.Name, pilotsString,
					Profile.UserId, Profile.FBUserId, FacebookBinding.AddFacebookFrendsToFrends);
				// This flag is read only by the name input views, so the outcome is checked only
				// while one of them is shown.
				requestToCreateNewUserWasSent = true;
			}
		}

		/// <summary>
		/// Same loading, success and failure polling as DrawNameInputBox, but success only updates
		/// the stored name and keeps the tab; the rename view closes in either outcome, and the
		/// failure alert can reopen it through its callback.
		/// </summary>
		private static void DrawChangeNameInput()
		{
			if (needToDrawChangeName)
			{
				if (requestToCreateNewUserWasSent)
				{
					if (Plugins.GameCenter.LorroBexCenterManager.IsLoading)
					{
						// Draw loading screen
						Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawLoadingScreen(OnlineOfflineGreenRedOpacity);
					}
					else
					{
						if (Plugins.GameCenter.LorroBexCenterManager.MineUser == null)
						{
							var error = Plugins.GameCenter.LorroBexCenterManager.LastError.ToLower();
							AlertHelper.AddAlert(
								Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Notification),
								IsUserAlreadyExistsError(error)
									? string.Format(
										Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(
											Assets.Scripts.Localization.LocalizationKey.UserWithTheNameAlreadyExists),
										inputBox.Text)
									: Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Error),
								false,
								InitializeInputBoxForChangeName);
						}
						else
						{
							Profile.ProfileData.GameCenterName = Plugins.GameCenter.LorroBexCenterManager.MineUser.Name;
						}

						requestToCreateNewUserWasSent = false;

						needToDrawChangeName = false;
					}
				}
				else
				{
					inputBox.OnGui();
				}
			}
		}

		/// <summary>
		/// Routes a friend-row click by tab. In Games a click only toggles an invite while the
		/// server form is shown; in FindFriends it asks to delete in edit mode, opens the chat for
		/// confirmed friends and does nothing for pending requests.
		/// </summary>
		private static void OnFriendClick(object[] friendIdAndNameObjects)
		{
			IphoneKeyboardHelper.HideKeyboard();

			var friendId = (int)friendIdAndNameObjects[0];
			var friendName = (string)friendIdAndNameObjects[1];

			switch (currentTab)
			{
				case Tab.Messages:
					OnFriendClickMessage(friendId);
					break;
				case Tab.Games:
					if (needToDrawCreateServerTab)
					{
						OnFriendClickServer(friendId);
					}
					break;
				case Tab.FindFriends:
					if (isEditingFriends)
					{
						OnDeleteClick(friendIdAndNameObjects);
					}
					else if (Plugins.GameCenter.LorroBexCenterManager.IsFrendOfMine(friendId))
					{
						OnFriendClickFindFriendsGoToChat(friendId, friendName);
					}
					break;
				default:
					throw new System.ArgumentOutOfRangeException();
			}
		}

		private static void OnFriendClickMessage(int friendId)
		{
			// Clicking the friend whose chat is already open does nothing, so the unread highlight
			// is not recomputed.
			if (selectedUserId != friendId)
			{
				selectedUserId = friendId;
				InitializeMessagesOnFriendClick(selectedUserId);
			}

		}

		private static void OnFriendClickServer(int friendId)
		{
			OnInviteToGameOrRejectInviteClick(new object[] {friendId});
		}

		/// <summary>
		/// Order matters: OnTabClick clears the selection, so the friend is selected afterwards by
		/// repeating the click in the Messages tab.
		/// </summary>
		private static void OnFriendClickFindFriendsGoToChat(int friendId, string userName)
		{
			OnTabClick(new object[] { Tab.Messages });
			OnFriendClick(new object[] { friendId, userName });
		}

		/// <summary>
		/// Refresh is offered in Messages and in the Games invitation list, and is greyed out while
		/// a request is running.
		/// </summary>
		private static void DrawRefreshButton()
		{
		    if (currentTab == Tab.Messages || (currentTab == Tab.Games && !needToDrawCreateServerTab))
			{
				Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawRightButtonOnAnyWindow(
					OnRefreshClick,
					null,
					Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Refresh),
					770,
					580,
					770,
					TopNotScaleFrom,
					0,
					0,
					UnityEngine.TextAnchor.UpperCenter,
					!Plugins.GameCenter.LorroBexCenterManager.IsLoading);
			}
		}

		private static void OnRefreshClick(object[] objects)
		{
			if (!Plugins.GameCenter.LorroBexCenterManager.IsLoading)
			{
				// Both tabs reload the same private messages, which carry chat messages and game
				// invitations alike; clicks during a running request are ignored.
				switch (currentTab)
				{
					case Tab.Messages:
						LoadMessages();
						break;
					case Tab.Games:
						LoadMessages();
						break;
				}
			}
		}

		/// <summary>
		/// Starts the request and raises the flag that OnGui polls; the data is read later from
		/// UserMessages.
		/// </summary>
		private static void LoadMessages()
		{
			Plugins.GameCenter.LorroBexCenterManager.LoadPrivateMessages();
			isNewMessagesLoading = true;
		}

		/// <summary>
		/// Merges a batch of messages; with no argument it reads the manager's UserMessages,
		/// otherwise it merges the given list. Chat messages are appended to messages once per Id,
		/// incoming chat from friends feeds the unread counts, requests update commands, and then
		/// the batch is marked delivered while the history is trimmed and saved to the profile.
		/// </summary>
		private static void OnPrivateMessagesLoaded(System.Collections.Generic.List<GameCenterUtils.Models.Message> newMessages = null)
		{
			if (newMessages == null)
			{
				newMessages = Plugins.GameCenter.LorroBexCenterManager.UserMessages;
			}

			// Unread counts from earlier batches are kept, and this batch's counts are added to
			// them.
			if (friendUnreadMessagesCount == null)
			{
				friendUnreadMessagesCount = new System.Collections.Generic.Dictionary<int, int>();
			}
			// Reset so the open chat's highlight reflects only this batch;
			// InitializeUserMessagesCountDictionary sets it again if the open chat received new
			// lines.
			newMessagesCount = 0;

			newIncomingMessages = new System.Collections.Generic.List<GameCenterUtils.Models.Message>();

			if (newMessages != null && newMessages.Count > 0)
			{
				// find incoming messages
				newIncomingMessages.AddRange(System.Linq.Enumerable.Where(newMessages, message => message.MessageType == GameCenterUtils.Models.MessageType.Message && Plugins.GameCenter.LorroBexCenterManager.IsFrendOfMine(message.SentUserId)));

				// save all messages
				foreach (var newMessage in newMessages)
				{
					// Checked by Id so a message delivered twice, or already restored from the
					// profile, is not stored again.
					if (newMessage.MessageType == GameCenterUtils.Models.MessageType.Message && messages.FindIndex(message => message.Id == newMessage.Id) < 0)
					{
						messages.Add(newMessage);
					}
				}

				// This batch must be added to the total before InitializeUserMessagesCountDictionary runs. That
				// method subtracts the open chat's share from it, and the subtraction would be
				// lost if the total were assigned afterwards.
				allUnreadMessagesCount += newIncomingMessages.Count;
				InitializeUserMessagesCountDictionary(newIncomingMessages);

				foreach (var command in newMessages)
				{
					// Requests are kept one per sender: an existing entry from the same sender is
					// overwritten where it stands. Example: two invitations from user 5 in one
					// batch leave one entry holding the later one.
					if (command.MessageType == GameCenterUtils.Models.MessageType.Request)
					{
						var existingCommandId = commands.FindIndex(message => message.SentUserId == command.SentUserId);
						if (existingCommandId < 0)
						{
							commands.Add(command);
						}
						else
						{
							commands[existingCommandId] = command;
						}
					}
				}

				// Marks the whole batch, including messages from non-friends that were not stored.
				Plugins.GameCenter.LorroBexCenterManager.MarkMessagesAsDelivered(newMessages);
			
				// Trimmed before saving, so the saved history has at most 50 entries.
				TrimMessagesCollection();

				// serialize to the profile
				ProfileDataLocal.ProfileData.GameCenterMessages = GameCenterUtils.Models.Message.Serialize(messages);
			}

			isNewMessagesLoading = false;
			// Set even for an empty batch; the chat scrolls down once its measured height has
			// settled.
			needToSlideMessagesHistoryToTheBottom = true;
		}

		/// <summary>
		/// Removes from the front of the list, where the oldest entries are.
		/// </summary>
		private static void TrimMessagesCollection()
		{
			if (messages.Count > MaxMessagesCountToStoreInProfile)
			{
				messages.RemoveRange(0, messages.Count - MaxMessagesCountToLeaveAfterTrimming);
			}
		}
		
		/// <summary>
		/// Content background first, then the tab's own content over it.
		/// </summary>
		private static void DrawContent()
		{
			DrawContentBackground();
			DrawContentByTab();
		}

		/// <summary>
		/// Half-transparent background of the content pane, 524 tall.
		/// </summary>
		private static void DrawContentBackground()
		{
			ColorHelper.SetOpacity(0.5f);
			var backgroundTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
			var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, ContentLeft, ContentTop, ContentWidth, 524, LeftNotScaleFrom, TopNotScaleFrom);
			UnityEngine.GUI.DrawTexture(rect, backgroundTexture);
			ColorHelper.ResetOpacity();
		}

		private static void DrawContentByTab()
		{
			switch (currentTab)
			{
				case Tab.Messages:
					DrawMessageContentTab();
					break;
				case Tab.Games:
				    // The Games tab needs a multiplayer connection; until CanJoinMultiplayer is
				    // true only a status label is shown.
				    if (!NetworkManager.CanJoinMultiplayer)
				    {
				        DrawLabel(Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.ConnectingToGamingArea));
				    }
				    else if (needToDrawCreateServerTab)
                    {
                        DrawServerTab();
                    }
				    else
				    {
				        DrawGames();
				        DrawCreateServerButton();
				    }
					break;
				case Tab.FindFriends:
					DrawFindFriendsTab();
					break;
			}
		}

		/// <summary>
		/// With no chat partner selected it shows an overview of recent incoming messages,
		/// otherwise the chat with that friend.
		/// </summary>
		private static void DrawMessageContentTab()
		{
			if (selectedUserId == NotSelectedUserId)
			{
				DrawIncomingMessages();
			}
			else
			{
				DrawMessagesOfCurrentFriend();
			}
		}

		/// <summary>
		/// Default top is ContentTop + 5 = 69; the label rect is 60 tall (TabItemFullHeight) and
		/// drawn in orange.
		/// </summary>
		private static void DrawLabel(string label, int top = ContentTop + 5)
		{
			// Draw label
			var labelRect = RectHelper.CreateScaledRect(
				ScaleType.ScalePosition,
				ContentLeft + 20,
				top,
				ContentWidth - 10,
				TabItemFullHeight,
				LeftNotScaleFrom,
				TopNotScaleFrom);

			Assets.Scripts.Localization.FontHelper.SetFontSize(FontSize.Pt24);
			var labelStyle = StyleHelper.LabelStyle;
			labelStyle.normal.textColor = ColorHelper.OrangeColor;
			LabelHelper.GuiLabel(labelRect, label, labelStyle);
		}

		/// <summary>
		/// Lists up to 11 incoming messages, newest first, skipping the player's own and those from
		/// non-friends. Skipped messages advance messageIndex but not itemsDrawn, so the loop stops
		/// after 11 drawn rows or at the start of the history.
		/// </summary>
		private static void DrawIncomingMessages()
		{
			DrawLabel(Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.LastIncomingMessages));

			if (messages != null && messages.Count > 0)
			{
				int maxItemsCount = 11;
				var needToDrawSelected = selectedMessageId != NotSelectedMessageId;

				// Content height is 11 * 44 = 484, plus 41 when a row is expanded; it stays fixed
				// whatever the number of rows actually drawn.
				var containingSpaceWidth = maxItemsCount * 44 + (needToDrawSelected ? FriendItemHeight : 0);

				Slider.BeginSlider(ContentLeft + 5, ContentTop + 40, ContentWidth - 10, 484, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, ContentWidth - 10, containingSpaceWidth);

				var itemsDrawn = 0;
				var selectedMessageDrawn = false;
				for (var messageIndex = 0; itemsDrawn < maxItemsCount && messages.Count > messageIndex; messageIndex++)
				{
					var message = messages[messages.Count - messageIndex - 1];
					var sentFromUserId = message.SentUserId;
					if (sentFromUserId == Plugins.GameCenter.LorroBexCenterManager.MineUser.Id)
					{
						continue;
					}

					var isSelected = selectedMessageId == message.Id;

					var isFriend = Plugins.GameCenter.LorroBexCenterManager.IsFrendOfMine(sentFromUserId);
					if (isFriend)
					{
						var user = Plugins.GameCenter.LorroBexCenterManager.GetFrend(sentFromUserId);
						bool? isOnline = user.IsOnline;

						var playerName = user.Name;

						var messageToDraw = message.Text;
						// Previews are cut to 25 characters followed by "...", so a 30-character
						// text becomes 28 characters.
						if (messageToDraw.Length > 25)
						{
							messageToDraw = messageToDraw.Substring(0, 25) + "...";
						}

						// Draw item with the request or message
						DrawItemPlayerOrMessage(
							itemsDrawn,
							sentFromUserId,
							message.Id,
							isSelected,
							isSelected,
							selectedMessageDrawn,
							44,
							true,
							isOnline,
							playerName,
							OnNewMessageClick,
							new object[] { sentFromUserId, message.Id },
							messageToDraw);

						if (isSelected)
						{
							selectedMessageDrawn = true;
						}

						itemsDrawn++;
					}
				}
				Slider.EndSlider();
				Slider.DrawVerticalScrollBar(ContentLeft + 496, ContentTop + 5, 484, LeftNotScaleFrom, TopNotScaleFrom);
			}
		}

		/// <summary>
		/// A message from a friend opens that friend's chat; any other message toggles its
		/// selection.
		/// </summary>
		private static void OnNewMessageClick(object[] objects)
		{
			var sentFromUserId = (int)objects[0];
			if (Plugins.GameCenter.LorroBexCenterManager.IsFrendOfMine(sentFromUserId))
			{
				selectedUserId = sentFromUserId;
				InitializeMessagesOnFriendClick(sentFromUserId);
			}
			else
			{
				var messageId = (int)objects[1];
				selectedMessageId = selectedMessageId == messageId ? NotSelectedMessageId : messageId;
			}
		}

		/// <summary>
		/// Opens the chat input addressed to the message's sender.
		/// </summary>
		private static void OnReplyMessageClick(object[] objects)
		{
			var sentFromUserId = (int)objects[0];

			InitializeSendMessageInput(new object[] { sentFromUserId });
		}

		/// <summary>
		/// Sends a friend request to the sender with an empty message text.
		/// </summary>
		private static void OnToFriendsClick(object[] objects)
		{
			var sentFromUserId = (int)objects[0];
			Plugins.GameCenter.LorroBexCenterManager.AddToFrends(sentFromUserId, string.Empty);
		}

		/// <summary>
		/// Scrolls the friends list to the sender and then forwards a friend-row click for them.
		/// </summary>
		private static void OnChatWithFriendClick(object[] objects)
		{
			var sentFromUserId = (int)objects[0];
			selectedUserId = sentFromUserId;
			SlideToFriend(sentFromUserId);
			selectedUserId = NotSelectedUserId;
			
			OnFriendClick(new object[] { sentFromUserId });
		}

		/// <summary>
		/// Parameters are the invitation text and its index in commands, both captured when the row
		/// was drawn. The invitation is removed, and the text up to the first ':' is passed to
		/// JoinPersonGame; InviteFriendsToCreatedGame sends the room name as this text.
		/// </summary>
		private static void OnPlayPvpAgreeClick(object[] parameters)
		{
			var commandId = (int)parameters[1];
			commands.RemoveAt(commandId);
			var command = (string)parameters[0];
			var values = command.Split(new char[] {':'});
			Assets.Scripts.Utils.Network.PhotonNetworkManager.JoinPersonGame(values[0]);
		}

		/// <summary>
		/// The parameter is the invitation's index in commands at draw time; the entry is removed
		/// without any server call.
		/// </summary>
		private static void OnPlayPvpRefuseClick(object[] parameters)
		{
			var commandId = (int)parameters[0];
			commands.RemoveAt(commandId);
		}
		
		/// <summary>
		/// Ignored while a request is in progress; otherwise accepts the request unless the friend
		/// list already holds 500 entries, in which case a "Max 500 friends" notice appears
		/// instead.
		/// </summary>
		private static void OnAddToFriendsAgreeClick(object[] userIdObject)
		{
			if (!Plugins.GameCenter.LorroBexCenterManager.IsLoading)
			{
				var userId = (int)userIdObject[0];
				if (Plugins.GameCenter.LorroBexCenterManager.Frends != null && Plugins.GameCenter.LorroBexCenterManager.Frends.Count >= 500)
				{
					AlertHelper.AddNotification(string.Format("Max {0} {1}", 500, Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Friends).ToLower()));
				}
				else
				{
                    Plugins.GameCenter.LorroBexCenterManager.AcceptFrend(userId);
				}
			}
		}

		/// <summary>
		/// Asks for confirmation; RejectFriend then receives the same id and name array.
		/// </summary>
		private static void OnAddToFriendsRefuseClick(object[] userObject)
		{
			var friendName = (string)userObject[1];
			AlertHelper.AddAlert(
				Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Confirmation),
				string.Format(Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.DoYouReallyWantNotToAdd),
					friendName),
				true,
				RejectFriend,
				userObject);
		}

		/// <summary>
		/// Rejects the incoming request from the first element's user id.
		/// </summary>
		private static void RejectFriend(object[] userObject)
		{
			var userId = (int)userObject[0];
			Plugins.GameCenter.LorroBexCenterManager.RejectFrend(userId);
		}

		/// <summary>
		/// Serves for removing a friend, withdrawing a sent request and rejecting an invitation;
		/// the selection is cleared because the row may disappear.
		/// </summary>
		private static void RemoveFriend(object[] userIdObject)
		{
			var userId = (int)userIdObject[0];
			Plugins.GameCenter.LorroBexCenterManager.RemoveFrend(userId);
			selectedUserId = NotSelectedUserId;
		}

		/// <summary>
		/// Opens the chat input for the given user id.
		/// </summary>
		private static void OnMessageToFriendClick(object[] userIdObject)
		{
			InitializeSendMessageInput(userIdObject);
		}

		/// <summary>
		/// Expects an id and a name; friends are named through GetFrend, other users by the name
		/// carried in the array. Both cases confirm first and then call RemoveFriend.
		/// </summary>
		private static void OnDeleteClick(object[] userIdAndNameObject)
		{
			var userId = (int)userIdAndNameObject[0];
			if (Plugins.GameCenter.LorroBexCenterManager.IsFrendOfMine(userId))
			{
				AlertHelper.AddAlert(
					Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Confirmation),
					string.Format(
						Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.DoYouWantToRemoveFromFriends),
						Plugins.GameCenter.LorroBexCenterManager.GetFrend(userId).Name), true, RemoveFriend, userIdAndNameObject);
			}
			else
			{
				var userName = (string)userIdAndNameObject[1];
				AlertHelper.AddAlert(
					Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Confirmation),
					string.Format(Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.DoYouWantToRejectInivation),
						userName), true, RemoveFriend, userIdAndNameObject);
			}
		}

		/// <summary>
		/// Toggles the friend in friendsInvitedToGame; the row icon and the caption count are both
		/// derived from that list.
		/// </summary>
		private static void OnInviteToGameOrRejectInviteClick(object[] userIdObject)
		{
			var userId = (int)userIdObject[0];
			
			if (IsInviteToGameSent(userId))
			{
				friendsInvitedToGame.Remove(userId);
			}
			else
			{
				friendsInvitedToGame.Add(userId);
			}
		}

		private static bool IsInviteToGameSent(int friendId)
		{
			return friendsInvitedToGame.Contains(friendId);
		}

		/// <summary>
		/// Ignores the -1 "nothing selected" id; sends a request unless the 500-friend cap is
		/// reached, then clears the selection.
		/// </summary>
		private static void OnAddToFriendsClick(object[] userIdObject)
		{
			Logger.lol("OnAddToFriendsClick" + userIdObject);
			var userId = (int) userIdObject[0];
			if (userId != -1)
			{
				if (Plugins.GameCenter.LorroBexCenterManager.Frends != null && Plugins.GameCenter.LorroBexCenterManager.Frends.Count >= 500)
				{
					AlertHelper.AddNotification(string.Format("Max {0} {1}", 500, Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Friends).ToLower()));
				}
				else
				{
					Plugins.GameCenter.LorroBexCenterManager.AddToFrends(userId, string.Empty);
					selectedUserId = NotSelectedUserId;
				}
			}
		}

		#region Common methods

		/// <summary>
		/// Scrolls so the friend becomes the sixth visible row when further down than that.
		/// Example: index 8 gives 45 * 3 = 135. A missing friend (-1) or an index up to 5 leaves
		/// the slider as it is.
		/// </summary>
		private static void SlideToFriend(int friendId)
		{
			var itemsToDraw = FriendsListSortedToDraw;
			if (itemsToDraw != null)
			{
				var listFriendIndex = itemsToDraw.FindIndex(user => user.Id == friendId);
				if (listFriendIndex > 5)
				{
					FriendsSlider.MoveToVerticalPosition(FriendItemFullHeight * (listFriendIndex - 5));
				}
			}
		}

		/// <summary>
		/// Shared row renderer for the content pane (incoming messages, invitations, friend
		/// requests, search results), drawn inside Slider. A row is 44 tall; a selected big row
		/// takes one extra FriendItemHeight (41), and every row after it is pushed down by that
		/// much through bigItemPresented. Up to four buttons can appear: right and left on the
		/// first line, or on the second line for a big row, and right-right and left-right always
		/// on the second line. The row's own click handler is registered last.
		/// </summary>
		private static void DrawItemPlayerOrMessage(
			int index, 
			int userId,
			int messageId, 
			bool isSelected, 
			bool isBig, 
			bool bigItemPresented, 
			int itemFullHeight, 
			bool? isFriend, 
			bool? isOnline, 
			string playerName,
			Delegates.DelegateWithManyParameters onItemClick,
			object[] onItemClickParameters,
			string message = null,
			bool messageSpanSeveralRows = false,
			bool needToDrawRightButton = false,
			string labelButtonRight = null, 
			Delegates.DelegateWithManyParameters onButtonRightClick = null,
			object[] buttonRightParameters = null,
			bool needToDrawLeftButton = false, 
			string labelButtonLeft = null, 
			Delegates.DelegateWithManyParameters onButtonLeftClick = null,
			object[] buttonLeftParameters = null,
			bool needToDrawRightRightButton = false,
			string labelButtonRightRight = null,
			Delegates.DelegateWithManyParameters onButtonRightRightClick = null,
			object[] buttonRightRightParameters = null,
			bool needToDrawLeftRightButton = false,
			string labelButtonLeftRight = null,
			Delegates.DelegateWithManyParameters onButtonLeftRightClick = null,
			object[] buttonLeftRightParameters = null,
			bool moreThanTwoButtons = false,
			int leftMessage = -1,
			string fbUserId = null,
			int profileUserId = 0)
		{

			// Calculate item parameters
			var topBias = bigItemPresented ? FriendItemHeight : 0;
			int itemTopPosition = index * itemFullHeight + topBias;

			// The visibility test covers one row plus 41, so a partly visible expanded row is
			// still drawn.
			var isVisible = Slider.IsRectVisibleVerticale(itemTopPosition, itemFullHeight + FriendItemHeight);

			if (isVisible)
			{
				// Draw tab
				var backTexture = index % 2 == 0
					? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterTab1"]
					: GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterTab2"];

				if (isSelected)
				{
					backTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterTabSelected"];
				}

				if (isBig)
				{
					backTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterTabBig"];
				}

				var backgroundRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, itemTopPosition, backTexture.width, backTexture.height);
				UnityEngine.GUI.DrawTexture(backgroundRect, backTexture);

				// Draw online/offline icon
				int itemHeight = FriendItemHeight;

				if (isOnline != null)
				{
					ColorHelper.SetOpacity(OnlineOfflineGreenRedOpacity);
					backTexture = isOnline.Value
						? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterOnline"]
						: GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterOffline"];
				}

				// A pending request (isFriend null), a non-friend, or an unknown online state
				// shows the unknown icon at full opacity.
				if (isOnline == null || isFriend == null || (!isFriend.Value && isFriend != null))
				{
					// Unknown
					ColorHelper.ResetOpacity();
					backTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterUnknown"];
				}

                UnityEngine.Rect onlineOfflineRect;

                // Draw user picture
                var friend = FriendsListSortedToDraw.Find(user1 => user1.Id == userId);
				// A picture for the caller's explicit fbUserId takes priority, otherwise the
				// picture of the matching friend is used. FriendsListSortedToDraw must be non-null
				// here, which OnGui ensures by returning early while friends are missing.
				UnityEngine.Texture facebookAvatarTexture = null;

				if (!string.IsNullOrEmpty(fbUserId))
				{
					facebookAvatarTexture = GameCenterUserFacebookPictureHelper.GetFacebookPictureOfUser(profileUserId, fbUserId, null);
				}

				if (friend != null && facebookAvatarTexture == null)
				{
					facebookAvatarTexture = GameCenterUserFacebookPictureHelper.GetFacebookPictureOfUser(friend.UserId, friend.FBUserId, null);
				}

				// The avatar box is 60 wide on a selected row and 35 otherwise; the name starts 8
				// units to its right.
				var avatarOffset = isSelected ? 60 : 35;
				if (facebookAvatarTexture != null)
				{
					ColorHelper.ResetOpacity();

					backTexture = facebookAvatarTexture;

					int offset = 4;
					int maxAvatarHeight = isSelected ? 82 - offset * 2 : FriendItemHeight - offset * 2;

					// Fits the picture into avatarOffset x maxAvatarHeight keeping its aspect
					// ratio. Example selected: box 60 x 74, so a 120 x 148 picture gets scale
					// max(2, 2) = 2 and is drawn 60 x 74. Unselected rows use a 35 x 33 box.
					var scale = UnityEngine.Mathf.Max((facebookAvatarTexture.width / (float)avatarOffset), (facebookAvatarTexture.height / (float)maxAvatarHeight));
					int newHeight = (int)(facebookAvatarTexture.height / scale);
					int newWidth = (int)(facebookAvatarTexture.width / scale);

                    onlineOfflineRect = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition,
                        isSelected ? offset : offset + (avatarOffset - newWidth) / 2,
                        itemTopPosition + offset,
                        newWidth,
                        newHeight);

					string fbUserUrl = null;

					if (!string.IsNullOrEmpty(fbUserId))
					{
						fbUserUrl = GameCenterUserFacebookPictureHelper.GetFacebookUrl(profileUserId, fbUserId);
					}

					if (friend != null && fbUserUrl == null)
					{
						fbUserUrl = GameCenterUserFacebookPictureHelper.GetFacebookUrl(friend.UserId, friend.FBUserId);
					}

					if (!string.IsNullOrEmpty(fbUserUrl))
					{
						ButtonHelper.Button(onlineOfflineRect, Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Click.GoToFacebookUserPage, new object[] { fbUserUrl });
					}
				}
				else
				{
					if (isSelected)
					{
						avatarOffset = 35;
					}

					// Without a picture the status icon is fitted into 35 x 28, shrinking only, at
					// x 7 and centered in a 41-unit row.
					var ballScale = UnityEngine.Mathf.Max(backTexture.height / 28.0f, backTexture.width / 35.0f);
					if (ballScale < 1)
					{
						ballScale = 1;
					}

					onlineOfflineRect =
						RectHelper.CreateScaledRect(
							ScaleType.ScalePosition,
							7,
							itemTopPosition + (itemHeight - (int)(backTexture.height / ballScale)) / 2,
							(int)(backTexture.width / ballScale),
							(int)(backTexture.height / ballScale));
				}

				avatarOffset = avatarOffset + 8;

				UnityEngine.GUI.DrawTexture(onlineOfflineRect, backTexture);

				ColorHelper.ResetOpacity();

				// Draw name
				onlineOfflineRect =
					RectHelper.CreateScaledRect(
						ScaleType.ScalePosition,
						avatarOffset,
						itemTopPosition + 5,
						ContentWidth,
						100);

				Assets.Scripts.Localization.FontHelper.SetFontSize(FontSize.Pt24);
				var labelStyle = StyleHelper.LabelStyle;
				labelStyle.normal.textColor = ColorHelper.LightGreyColor;
				labelStyle.alignment = UnityEngine.TextAnchor.UpperLeft;
				LabelHelper.GuiLabel(onlineOfflineRect, playerName, labelStyle);

				// Draw message
				if (!string.IsNullOrEmpty(message))
				{
					Assets.Scripts.Localization.FontHelper.SetFontSize(FontSize.Pt24);

					labelStyle.alignment = UnityEngine.TextAnchor.MiddleLeft;

					// Despite its name, left holds the vertical position: the row top, plus 5 when
					// the message follows the name.
					int left = itemTopPosition;
					int widthMessage = 43;
					// The message column starts at x 210, or 260 when it spans several rows and a
					// left or right button exists. With leftMessage set it instead starts 30 after
					// the measured name and is 82 tall, two rows.
					int leftIncrease = !messageSpanSeveralRows || (!needToDrawRightButton && !needToDrawLeftButton) ? 210 : 260;

					if (leftMessage != -1)
					{
						int leftBeforeMessage = avatarOffset + StyleHelper.GetStringWidth(playerName, labelStyle) + 30;
						leftIncrease = leftBeforeMessage;
						labelStyle.alignment = UnityEngine.TextAnchor.UpperLeft;
						left += 5;
						widthMessage = 82;
					}

					onlineOfflineRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftIncrease, left, ContentWidth - leftIncrease - 10, messageSpanSeveralRows ? 86 : widthMessage);
					// In the Messages tab the first allUnreadMessagesCount rows, the newest ones,
					// are orange and the rest grey; other tabs always use orange. Example: 3
					// unread makes rows 0 to 2 orange.
					labelStyle.normal.textColor = currentTab == Tab.Messages && index >= allUnreadMessagesCount ? ColorHelper.LightGreyColor : ColorHelper.OrangeColor;
					LabelHelper.GuiLabel(onlineOfflineRect, message, labelStyle);
				}

				moreThanTwoButtons = moreThanTwoButtons || needToDrawRightRightButton || needToDrawLeftRightButton;

				// Buttons are 121 wide when more than two share the row and 123 otherwise.
				var buttonWidth = moreThanTwoButtons ? 121 : 123;

				Assets.Scripts.Localization.FontHelper.SetFontSize(FontSize.Pt24);

				// Draw right button
				if (needToDrawRightButton)
				{
					backTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterButton"];

					// Right button x is 365, minus 110 for a big row and minus 131 with more than
					// two buttons; a big row with two buttons puts it at 255 on the second line
					// (+41).
					onlineOfflineRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 365 - (isBig ? 110 : 0) - (moreThanTwoButtons ? 131 : 0), itemTopPosition + (itemHeight - backTexture.height) / 2 + (isBig ? FriendItemHeight : 0), buttonWidth, backTexture.height);
					UnityEngine.GUI.DrawTexture(onlineOfflineRect, backTexture);

					labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
					labelStyle.alignment = UnityEngine.TextAnchor.MiddleCenter;
					ButtonHelper.Button(onlineOfflineRect, onButtonRightClick, buttonRightParameters);

					LabelHelper.GuiLabel(onlineOfflineRect, labelButtonRight, labelStyle);
				}

				// Draw left button
				if (needToDrawLeftButton)
				{
					backTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterButton"];
					
					// Left button x is 240, reduced by 110 and 128 under the same rules; a big row
					// with two buttons puts it at 130.
					onlineOfflineRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 240 - (isBig ? 110 : 0) - (moreThanTwoButtons ? 128 : 0), itemTopPosition + (itemHeight - backTexture.height) / 2 + (isBig ? FriendItemHeight : 0), buttonWidth, backTexture.height);
					UnityEngine.GUI.DrawTexture(onlineOfflineRect, backTexture);

					labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
					labelStyle.alignment = UnityEngine.TextAnchor.MiddleCenter;
					ButtonHelper.Button(onlineOfflineRect, onButtonLeftClick, buttonLeftParameters);

					LabelHelper.GuiLabel(onlineOfflineRect, labelButtonLeft, labelStyle);
				}

				// Draw right right button
				if (needToDrawRightRightButton)
				{
					backTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterButton"];

					// Second-line buttons sit at fixed x 367 and 246, one row height (41) lower.
					onlineOfflineRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 367, itemTopPosition + (itemHeight - backTexture.height) / 2 + FriendItemHeight, buttonWidth, backTexture.height);
					UnityEngine.GUI.DrawTexture(onlineOfflineRect, backTexture);

					labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
					labelStyle.alignment = UnityEngine.TextAnchor.MiddleCenter;
					ButtonHelper.Button(onlineOfflineRect, onButtonRightRightClick, buttonRightRightParameters);

					LabelHelper.GuiLabel(onlineOfflineRect, labelButtonRightRight, labelStyle);
				}

				// Draw left right button
				if (needToDrawLeftRightButton)
				{
					backTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterButton"];

					onlineOfflineRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 246, itemTopPosition + (itemHeight - backTexture.height) / 2 + FriendItemHeight, buttonWidth, backTexture.height);
					UnityEngine.GUI.DrawTexture(onlineOfflineRect, backTexture);

					labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
					labelStyle.alignment = UnityEngine.TextAnchor.MiddleCenter;
					ButtonHelper.Button(onlineOfflineRect, onButtonLeftRightClick, buttonLeftRightParameters);

					LabelHelper.GuiLabel(onlineOfflineRect, labelButtonLeftRight, labelStyle);
				}
				
				ButtonHelper.Button(backgroundRect, onItemClick, onItemClickParameters);
			}
		}

		#endregion

		#region Messages

		/// <summary>
		/// Shows the chat with selectedUserId, who has to be in the friends list because the found
		/// user is dereferenced. Lines are drawn oldest first from messages, keeping only the two
		/// directions between the player and this friend.
		/// </summary>
		private static void DrawMessagesOfCurrentFriend()
		{
			// Find user
			var user = FriendsListSortedToDraw.Find(user1 => user1.Id == selectedUserId);

			// Draw avatar
			var facebookAvatarTexture = GameCenterUserFacebookPictureHelper.GetFacebookPictureOfUser(user.UserId, user.FBUserId, null);

			bool needToDrawFacebookPicture = facebookAvatarTexture != null;

			// Avatars taller than 100 are scaled down to height 100, smaller ones keep their size.
			// Example: 150 tall gives scale 1.5 and 100.
			float textureScale = (facebookAvatarTexture != null) && (facebookAvatarTexture.height > 100) ? facebookAvatarTexture.height / 100.0f : 1;
			int facebookPictureDrawHeight = facebookAvatarTexture != null ? (int)(facebookAvatarTexture.height / textureScale) : 0;

			// Draw label
			string label = string.Format(
					Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.ChatHistoryWith),
					Plugins.GameCenter.LorroBexCenterManager.GetFrend(selectedUserId).Name) + "\n(" + user.Description.Replace(",", ", ") + ")";
			// With an avatar the header starts at TabItemFullHeight plus half the avatar height
			// instead of ContentTop + 5.
			DrawLabel(label, needToDrawFacebookPicture ? TabItemFullHeight + facebookPictureDrawHeight / 2 : ContentTop + 5);

			// Calculate slider parameters
			int messagesSpaceHeight = 470;
			// Uses the height measured on the previous frame; this frame's measurement is stored
			// in messagesHeight further down.
			int messagesWidth = messagesHeight;
			int messagesSpaceWidth = ContentWidth - 10;
			int messagesSpaceTop = ContentTop + 50;

			if (needToDrawFacebookPicture)
			{
				DrawAvatarFromFacebook(ContentLeft + 5, messagesSpaceTop);

				// The message area moves down and shrinks by the avatar height minus 30. Example:
				// a 100-tall avatar shifts it by 70, top 114 to 184 and height 470 to 400.
				var fbPhotoShift = facebookPictureDrawHeight - 30;
				
				messagesSpaceTop += fbPhotoShift;
				messagesSpaceHeight -= fbPhotoShift;
			}

			// Draw slider
			Slider.BeginSlider(ContentLeft + 5, messagesSpaceTop, messagesSpaceWidth, messagesSpaceHeight, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, messagesSpaceWidth, messagesWidth);

			// Draw messages
			int topFormatted = 3;
			int messageCountDrawn = 0;
			foreach (var message in messages)
			{
				var userInId = message.SentUserId;
				var userOutId = message.ToUserId;

				bool isIncomingMessage = userInId == selectedUserId && userOutId == Plugins.GameCenter.LorroBexCenterManager.MineUser.Id;
				bool isOutcomingMessage = userInId == Plugins.GameCenter.LorroBexCenterManager.MineUser.Id && userOutId == selectedUserId;

				if (isOutcomingMessage || isIncomingMessage)
				{
					var messageFromDirection = isOutcomingMessage;
					var friend = Plugins.GameCenter.LorroBexCenterManager.GetFrend(messageFromDirection ? userOutId : userInId);

					var messageFromType = message.MessageType;
					var name = messageFromDirection ? Plugins.GameCenter.LorroBexCenterManager.MineUser.Name : friend.Name;
					if (messageFromType == GameCenterUtils.Models.MessageType.Message)
					{
						var textToDraw = string.Format("{0}: {1}", name, message.Text);

						var isMessageNew = messagesCountOfCurrentUser != 0 && messageCountDrawn >= messagesCountOfCurrentUser - newMessagesCount;

						DrawMessage(messageFromDirection, textToDraw, ref topFormatted, isMessageNew);
						messageCountDrawn++;
					}
				}
			}

			messagesCountOfCurrentUser = messageCountDrawn;
			// The measured height is the final top minus PlayerNameMaxLength (10).
			messagesHeight = topFormatted - PlayerNameMaxLength;

			Slider.EndSlider();
			Slider.DrawVerticalScrollBar(ContentLeft + ContentWidth - 5, messagesSpaceTop, messagesSpaceHeight, LeftNotScaleFrom, TopNotScaleFrom);

			DrawSendMessageButton();

			// Scrolls to the bottom only once the slider's content height has caught up with the
			// new measurement, within 2 units; until then the flag stays set.
			if (needToSlideMessagesHistoryToTheBottom && UnityEngine.Mathf.Abs(Slider.ContainerHeightNotScaled - messagesHeight) <= 2)
			{
				Slider.MoveToTheBottom();
				needToSlideMessagesHistoryToTheBottom = false;
			}

			// Ticked only while a chat is open, with unscaled time so a change of Time.timeScale
			// does not slow the polling.
			CheckForNewMessagesTimer.Tick(selectedUserId, UnityEngine.Time.unscaledDeltaTime);
		}

		/// <summary>
		/// Draws the avatar right-aligned in the content pane, 36 above the given top, with the
		/// same 100-height cap as DrawMessagesOfCurrentFriend, and links it to Facebook when a URL
		/// exists.
		/// </summary>
		private static void DrawAvatarFromFacebook(int left, int top)
		{
			// Find user
			var user = FriendsListSortedToDraw.Find(user1 => user1.Id == selectedUserId);
			var facebookAvatarTexture = GameCenterUserFacebookPictureHelper.GetFacebookPictureOfUser(user.UserId, user.FBUserId, null);

			float textureScale = facebookAvatarTexture.height > 100 ? facebookAvatarTexture.height / 100.0f : 1;

			var rect = RectHelper.CreateScaledRect(
				ScaleType.ScalePosition,
				(int)(left + ContentWidth - 10 - facebookAvatarTexture.width / textureScale),
				top - 40 + 4,
				(int)(facebookAvatarTexture.width / textureScale),
				(int)(facebookAvatarTexture.height / textureScale),
				LeftNotScaleFrom,
				TopNotScaleFrom);

			UnityEngine.GUI.DrawTexture(rect, facebookAvatarTexture);

			string fbUserUrl = GameCenterUserFacebookPictureHelper.GetFacebookUrl(user.UserId, user.FBUserId);
			if (!string.IsNullOrEmpty(fbUserUrl))
			{
				ButtonHelper.Button(rect, Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Click.GoToFacebookUserPage, new object[] { fbUserUrl });
			}
		}

		/// <summary>
		/// Bottom Message button; it calls InitializeSendMessageInput, addressing the open chat.
		/// </summary>
		private static void DrawSendMessageButton()
		{
			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawBottomCentralButton(Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Message), InitializeSendMessageInput, 350, 578, LeftNotScaleFrom, TopNotScaleFrom);
		}

		/// <summary>
		/// Draws one chat line and advances top by the text's measured height at width 480 plus 20.
		/// Own lines are light blue, the friend's near white, new ones orange.
		/// </summary>
		private static void DrawMessage(bool isMine, string message, ref int top, bool isNew = false)
		{
			var width = ContentWidth - 20;
			var messageRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 5, top, width, 1000);

			var style = StyleHelper.LabelStyle;
			style.normal.textColor = isMine ? ColorHelper.LightBlueColor : ColorHelper.AlmostWhiteColor;

			if (isNew)
			{
				style.normal.textColor = ColorHelper.OrangeColor;
			}

			LabelHelper.GuiLabel(messageRect, message, style);
			top = top + StyleHelper.GetStringHeight(message, width, style) + 20;
		}

		/// <summary>
		/// Opens the chat input; a null argument addresses the open chat, an array addresses its
		/// first element. The recipient must be a friend, since the name comes from GetFrend.
		/// newMessagesCount is set to 0 so earlier highlights disappear.
		/// </summary>
		private static void InitializeSendMessageInput(object[] userIdToSendMessage)
		{
			newMessagesCount = 0;

			if (userIdToSendMessage != null)
			{
				userIdToSendMessageTo = (int)userIdToSendMessage[0];
			}
			else
			{
				userIdToSendMessageTo = selectedUserId;
			}

			var name = Plugins.GameCenter.LorroBexCenterManager.GetFrend(userIdToSendMessageTo).Name;

			needToDrawMessageInputBox = true;

			// Mobile uses the native keyboard bound to messageToUser and drawn in DrawWindow;
			// desktop builds an InputBox whose OK and cancel go to SendMessageToUser and
			// CancelMessageToUser.
			if (Version.IsMobileOs)
			{
				messageToUser = string.Empty;
				IphoneKeyboardHelper.ShowKeyboard(null);
			}
			else
			{
				inputBox = new InputBox(
				string.Empty,
				string.Format(Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.MessageFor), name).ToUpper(),
				Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.EnterAMessage),
				MessageMaxLength,
				Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Ok),
				SendMessageToUser,
				null,
				CancelMessageToUser);
			}
		}

		/// <summary>
		/// Empty text sends nothing but still closes the input.
		/// </summary>
		private static void SendMessageToUser(object[] objects)
		{
			string text = Version.IsMobileOs ? messageToUser : inputBox.Text;

			if (!string.IsNullOrEmpty(text))
			{
				// Create model
				var messageModel = new GameCenterUtils.Models.Message
				{
					ToUserId = userIdToSendMessageTo,
					Title = string.Empty,
					Text = text,
					MessageType = GameCenterUtils.Models.MessageType.Message,
					SentUserId = Plugins.GameCenter.LorroBexCenterManager.MineUser.Id
				};

				// Send
				Plugins.GameCenter.LorroBexCenterManager.SendMessage(messageModel);

				// Refresh on client
				messages.Add(messageModel);

				// The sent message is appended locally without an Id, then the history is trimmed
				// and saved.
				TrimMessagesCollection();

				// serialize to the profile
				ProfileDataLocal.ProfileData.GameCenterMessages = GameCenterUtils.Models.Message.Serialize(messages);
				// Reloads the list from the saved string, so messages holds the deserialized
				// entries from here on.
				messages = GameCenterUtils.Models.Message.Deserialize(ProfileDataLocal.ProfileData.GameCenterMessages);

				needToSlideMessagesHistoryToTheBottom = true;
			}

			CancelMessageToUser(null);
		}

		/// <summary>
		/// Clears the desktop box, hides the mobile keyboard and closes the input; messageToUser is
		/// cleared only when the input opens again.
		/// </summary>
		private static void CancelMessageToUser(object[] objects)
		{
			if (inputBox != null)
			{
				inputBox.ClearText();
			}

			IphoneKeyboardHelper.HideKeyboard();
			needToDrawMessageInputBox = false;
		}

		#endregion

		#region Tabs

		/// <summary>
		/// Walks the enum: PlayerName is left to DrawProfileTab, InviteFromFacebook is drawn unless
		/// Version.IsWebVK, and the other three tabs always.
		/// </summary>
		private static void DrawTabs()
		{
			foreach (var tabIndex in System.Enum.GetValues(typeof(Tab)))
			{
				if (!Version.IsWebVK && (Tab)tabIndex == Tab.InviteFromFacebook)
				{
					DrawTab((Tab)tabIndex);					
				}

				if ((Tab)tabIndex != Tab.PlayerName && (Tab)tabIndex != Tab.InviteFromFacebook)
				{
					DrawTab((Tab)tabIndex);			
				}
			}
		}

		/// <summary>
		/// Vertical position is TabsTop + index * 60 + 170, or + 90 for PlayerName. Examples:
		/// Messages 235, Games 295, FindFriends 355, InviteFromFacebook 415, PlayerName 155.
		/// </summary>
		private static void DrawTab(Tab tab)
		{
			Assets.Scripts.Localization.FontHelper.SetFontSize(FontSize.Pt30);

			// Get parameters
			var backgroundNumber = GetIndexForTab(tab);
			var label = GetLabelForTab(tab);
			var icon = GetIconForTab(tab);

			var left = TabsLeft;
			var top = TabsTop + backgroundNumber * TabItemFullHeight + (tab == Tab.PlayerName ? 90 : 170);

			var isSelected = tab == currentTab;

			// Draw background
			var backTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterButton"];
			var backgroundRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, TabsWidth, TabItemHeight, LeftNotScaleFrom, TopNotScaleFrom);
			UnityEngine.GUI.DrawTexture(backgroundRect, backTexture);

			// Draw icon
			var picRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 20 - icon.width / 2, top + (TabItemHeight - icon.height) / 2 + (tab == Tab.PlayerName ? -2 : 0), icon.width, icon.height,
				LeftNotScaleFrom, TopNotScaleFrom);
			UnityEngine.GUI.DrawTexture(picRect, icon);

			// Draw label
			var labelStyle = StyleHelper.LabelStyle;
			// The current tab is near white and the others grey; the PlayerName label is always
			// orange.
			labelStyle.normal.textColor = isSelected ? ColorHelper.AlmostWhiteColor : ColorHelper.GreyColor;
			if (tab == Tab.PlayerName)
			{
				labelStyle.normal.textColor = ColorHelper.OrangeColor;
			}
			labelStyle.alignment = UnityEngine.TextAnchor.UpperLeft;

			var labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + FriendItemFullHeight, top + (tab == Tab.PlayerName ? 2 : 0) + 6, TabsWidth, TabItemHeight,
				LeftNotScaleFrom, TopNotScaleFrom);
			LabelHelper.GuiLabel(labelRect, label, labelStyle);

			// new items count
			var newItemsCount = GetNewItemsCountForTab(tab);
			// A positive count is shown as "(n)" right-aligned on the tab.
			if (newItemsCount > 0)
			{
				labelStyle.normal.textColor = ColorHelper.OrangeColor;
				labelStyle.alignment = UnityEngine.TextAnchor.UpperRight;

				labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 2 + 5, TabsWidth - 5, TabItemHeight,
				LeftNotScaleFrom, TopNotScaleFrom);
				label = "(" + newItemsCount + ")";
				LabelHelper.GuiLabel(labelRect, label, labelStyle);
			}

			ButtonHelper.Button(backgroundRect, OnTabClick, new object[] { tab });
		}

		/// <summary>
		/// Edit button above the friends list in FindFriends; its label is grey while edit mode is
		/// on.
		/// </summary>
		private static void DrawEditFriendsListButton()
		{
			Assets.Scripts.Localization.FontHelper.SetFontSize(FontSize.Pt24);

			var label = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Edit);

			var left = FriendsLeft;
			var top = FriendsTop;
			
			// Draw background
			var backTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterButton"];
			var backgroundRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, FriendsWidth, 34, LeftNotScaleFrom, TopNotScaleFrom);
			UnityEngine.GUI.DrawTexture(backgroundRect, backTexture);

			// Draw label
			var labelStyle = StyleHelper.LabelStyle;
			labelStyle.normal.textColor = isEditingFriends ? ColorHelper.GreyColor : ColorHelper.AlmostWhiteColor;
			labelStyle.alignment = UnityEngine.TextAnchor.UpperCenter;

			var labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 2, FriendsWidth, TabItemHeight, LeftNotScaleFrom, TopNotScaleFrom);
			LabelHelper.GuiLabel(labelRect, label, labelStyle);

			ButtonHelper.Button(backgroundRect, OnEditFriendsListClick);
		}

		/// <summary>
		/// Toggles edit mode on each click.
		/// </summary>
		private static void OnEditFriendsListClick()
		{
			isEditingFriends = !isEditingFriends;
		}

		#region Get tabs properties

		/// <summary>
		/// Row index in the tab column; PlayerName is also 0 but sits 80 units higher, because
		/// DrawTab adds 90 for it instead of 170.
		/// </summary>
		private static int GetIndexForTab(Tab tab)
		{
			int index;
			switch (tab)
			{
				case Tab.Messages:
					index = 0;
					break;
				case Tab.Games:
					index = 1;
					break;
				case Tab.FindFriends:
					index = 2;
					break;
				case Tab.InviteFromFacebook:
					index = 3;
					break;
				case Tab.PlayerName:
					index = 0;
					break;
				default:
					throw new System.ArgumentOutOfRangeException("tab " + tab);
			}

			return index;
		}

		private static string GetLabelForTab(Tab tab)
		{
			string label;
			switch (tab)
			{
				case Tab.Messages:
					label = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Messages);
					break;
				case Tab.Games:
					label = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Games);
					break;
				case Tab.FindFriends:
					label = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Friends);
					break;
				case Tab.PlayerName:
					label = Plugins.GameCenter.LorroBexCenterManager.MineUser == null ? string.Empty : Plugins.GameCenter.LorroBexCenterManager.MineUser.Name;
					break;
				case Tab.InviteFromFacebook:
					label = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Invite);
					break;
				default:
					throw new System.ArgumentOutOfRangeException("tab " + tab);
			}

			return label;
		}

		private static UnityEngine.Texture GetIconForTab(Tab tab)
		{
			UnityEngine.Texture icon;
			switch (tab)
			{
				case Tab.Messages:
					icon = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuTabIconMessages"];
					break;
				case Tab.Games:
					icon = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuTabIconGames"];
					break;
				case Tab.FindFriends:
					icon = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuTabIconFriends"];
					break;
				case Tab.PlayerName:
					icon = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterPlayerName"];
					break;
				case Tab.InviteFromFacebook:
					icon = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuFacebookBlueSmall"];
					break;
				default:
					throw new System.ArgumentOutOfRangeException("tab " + tab);
			}

			return icon;
		}

		/// <summary>
		/// Badge counts: total unread chat, pending invitations, and the server's friend-request
		/// count.
		/// </summary>
		private static int GetNewItemsCountForTab(Tab tab)
		{
			int count;
			switch (tab)
			{
				case Tab.Messages:
					count = allUnreadMessagesCount;
					break;
				case Tab.Games:
					count = commands.Count;
					break;
				case Tab.FindFriends:
					count = FriendRequestsCount;
					break;
				case Tab.PlayerName:
				case Tab.InviteFromFacebook:
					count = 0;
					break;
				default:
					throw new System.ArgumentOutOfRangeException("tab " + tab);
			}

			return count;
		}

		/// <summary>
		/// PlayerName and InviteFromFacebook run actions and leave currentTab unchanged; any other
		/// tab becomes current and is initialized, which resets selection and scrolling.
		/// </summary>
		private static void OnTabClick(object[] objects)
		{
			IphoneKeyboardHelper.HideKeyboard();

			var tab = (Tab)objects[0];

			if (tab == Tab.PlayerName)
			{
				OnMyNameClick();
			}
			else if (tab == Tab.InviteFromFacebook)
			{
				OnInviteFromFacebookClick();
			}
			else
			{
				currentTab = tab;
				InitializeCurrentTab();
			}
		}
		#endregion

		#endregion

		#region Games

		/// <summary>
		/// Lists invitations newest first. When none is selected the newest one is selected, so one
		/// row is always expanded with its buttons. With a friend selected only that sender's
		/// invitations are shown.
		/// </summary>
		private static void DrawGames()
		{
			DrawLabel(Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.FriendsInitedYouToAGame));

			if (commands != null && commands.Count > 0)
			{
				if (selectedMessageId == NotSelectedMessageId)
				{
					selectedMessageId = commands[commands.Count - 1].Id;
				}

				int maxItemsCount = commands.Count;
				var needToDrawSelected = selectedMessageId != NotSelectedMessageId;
				// Content height is 44 per invitation plus 41 for the expanded row; 3 invitations
				// give 173.
				var containingSpaceWidth = maxItemsCount * 44 + (needToDrawSelected ? FriendItemHeight : 0);

				Slider.BeginSlider(ContentLeft + 5, ContentTop + 45, ContentWidth - 10, 440, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, ContentWidth - 10, containingSpaceWidth);

				var itemsDrawn = 0;
				var selectedMessageDrawn = false;
				var needToDrawOnlyFriendMessages = selectedUserId != NotSelectedUserId;

				for (var messageId = commands.Count - 1; messageId >= 0; messageId--)
				{
					var message = commands[messageId];
					var sentFromUserId = message.SentUserId;
					
					if (needToDrawOnlyFriendMessages && selectedUserId != sentFromUserId)
					{
						continue;
					}

					var isSelected = selectedMessageId == message.Id;

					bool? isOnline = null;
					// Non-friends are shown by the message title, friends by their current name
					// and online state.
					var playerName = message.Title;

					var isFriend = Plugins.GameCenter.LorroBexCenterManager.IsFrendOfMine(sentFromUserId);
					if (isFriend)
					{
						var user = Plugins.GameCenter.LorroBexCenterManager.GetFrend(sentFromUserId);
						isOnline = user.IsOnline;
						playerName = user.Name;
					}

					// A To friends button is added on the second line when the sender is not a
					// friend yet.
					var needToDrawInvitePilotMessage = !isFriend;
					var toFriendsString = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.ToFriends);
					var labelToFriendsButtonParameters = new object[] {sentFromUserId};
					Delegates.DelegateWithManyParameters onButtonRightClick = OnToFriendsClick;

					// Draw item with the request or message
					DrawItemPlayerOrMessage(
						itemsDrawn,
						sentFromUserId,
						message.Id,
						isSelected,
						isSelected,
						selectedMessageDrawn,
						44,
						isFriend,
						isOnline,
						playerName,
						OnRequestToPlayClick,
						new object[] {message.Id},
						isSelected ? "( " +
							Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.IWantToPlayWithYou) + " )" : string.Empty,
						false,
						isSelected,
						Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Refuse),
						OnPlayPvpRefuseClick,
						new object[] { commands.IndexOf(message) },
						isSelected,
						Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Confirm),
						OnPlayPvpAgreeClick,
						new object[] { message.Text, commands.IndexOf(message) },
						needToDrawInvitePilotMessage && isSelected,
						toFriendsString,
						onButtonRightClick,
						labelToFriendsButtonParameters);

					if (isSelected)
					{
						selectedMessageDrawn = true;
					}

					itemsDrawn++;
				}
				Slider.EndSlider();
				Slider.DrawVerticalScrollBar(ContentLeft + 496, ContentTop + 5, 440, LeftNotScaleFrom, TopNotScaleFrom);
			}
		}

		/// <summary>
		/// Bottom button under the invitation list that opens the server form.
		/// </summary>
		private static void DrawCreateServerButton()
		{
			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawBottomCentralButton(Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.CreateServer), OnCreateServerClick, 350, 576, LeftNotScaleFrom, TopNotScaleFrom);
		}

		/// <summary>
		/// Switches the Games tab to the server form with fresh settings.
		/// </summary>
		private static void OnCreateServerClick(object[] objects)
		{
			needToDrawCreateServerTab = true;
			InitializeServerTab();
		}

		/// <summary>
		/// Selects the clicked invitation; clicking it again keeps it selected.
		/// </summary>
		private static void OnRequestToPlayClick(object[] objects)
		{
			var messageId = (int) objects[0];
			selectedMessageId = messageId;
		}

		#endregion

		#region Add friends

		/// <summary>
		/// A single request is selected by DrawFriendsRequests and shows its own buttons, so the
		/// bulk buttons appear only when FriendRequestsCount is not 1.
		/// </summary>
		private static void DrawFriendsRequestsTab()
		{
			DrawFriendsRequestsCaption();
			DrawFriendsRequests();

			if (FriendRequestsCount != 1)
			{
				DrawAddAllRefuseAllButtons();
			}
		}

		/// <summary>
		/// Asks for confirmation before rejecting all pending requests.
		/// </summary>
		private static void OnRejectAllFriensClick()
		{
			AlertHelper.AddAlert(
				Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Confirmation),
				Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.RefuseAllConfirm),
				true, objects1 => Plugins.GameCenter.LorroBexCenterManager.RejectAllFrendRequests());
			
		}

		/// <summary>
		/// Places the bulk buttons under the list at ContentTop + min(count, 7) * 44 + 60, plus 25
		/// when a request is expanded. Example: 3 requests, none selected, give 64 + 132 + 60 =
		/// 256.
		/// </summary>
		private static void DrawAddAllRefuseAllButtons()
		{
			var friendRequestsCount = FriendRequestsCount;
			if (friendRequestsCount > 7)
			{
				friendRequestsCount = 7;
			}

			int top = ContentTop + friendRequestsCount * 44 + TabItemFullHeight +
				(selectedUserId != NotSelectedUserId ? 25 : 0);

			#region Draw refuse all friends

			Assets.Scripts.Localization.FontHelper.SetFontSize(FontSize.Pt30);
			int widthOfButtonTexture = 200;

			// Draw background
			var backTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterButtonBig"];
			var backgroundRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, ContentLeft + 45, top, widthOfButtonTexture, backTexture.height,
				LeftNotScaleFrom, TopNotScaleFrom);
			UnityEngine.GUI.DrawTexture(backgroundRect, backTexture);
			ButtonHelper.Button(backgroundRect, OnRejectAllFriensClick);

			// Draw label
			var labelStyle = StyleHelper.LabelStyle;
			labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
			labelStyle.alignment = UnityEngine.TextAnchor.MiddleCenter;

			// Label rects are 60 wider and start 30 further left than their buttons, so the
			// centered text lines up with each button's center at 145 and 355 from ContentLeft.
			backgroundRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, ContentLeft + 15, top,
				widthOfButtonTexture + TabItemFullHeight, backTexture.height, LeftNotScaleFrom, TopNotScaleFrom);

			LabelHelper.GuiLabel(backgroundRect, Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.RefuseAll), labelStyle);

			#endregion

			#region Draw add all friends

			// Draw background
			backgroundRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, ContentLeft + 255, top, widthOfButtonTexture, backTexture.height,
				LeftNotScaleFrom, TopNotScaleFrom);
			UnityEngine.GUI.DrawTexture(backgroundRect, backTexture);
			// Accepts all requests directly, with no confirmation, unlike Refuse all.
			ButtonHelper.Button(backgroundRect, Plugins.GameCenter.LorroBexCenterManager.AcceptAllFrendRequests);

			// Draw label
			backgroundRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, ContentLeft + 225, top,
				widthOfButtonTexture + TabItemFullHeight, backTexture.height, LeftNotScaleFrom, TopNotScaleFrom);
			LabelHelper.GuiLabel(backgroundRect, Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.AddAll), labelStyle);

			#endregion
		}

		private static void DrawFriendsRequestsCaption()
		{
			Assets.Scripts.Localization.FontHelper.SetFontSize(FontSize.Pt24);
			var labelStyle = StyleHelper.LabelStyle;
			labelStyle.normal.textColor = ColorHelper.OrangeColor;

			// Draw label
			var labelRect = RectHelper.CreateScaledRect(
				ScaleType.ScalePosition,
				ContentLeft + 20,
				ContentTop + 5,
				ContentWidth,
				100,
				LeftNotScaleFrom,
				TopNotScaleFrom);
			LabelHelper.GuiLabel(labelRect, Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.FriendsRequests),
				labelStyle);
		}

		/// <summary>
		/// Lists the manager's incoming requests in received order and selects a lone request. Rows
		/// for users the player has already asked show the unknown status; the expanded row shows
		/// the pilots after the name with Confirm and Refuse buttons.
		/// </summary>
		private static void DrawFriendsRequests()
		{
			var requestsToDraw = new System.Collections.Generic.List<GameCenterUtils.Models.User>(Plugins.GameCenter.LorroBexCenterManager.FrendsRequests);

			if (requestsToDraw.Count == 1)
			{
				selectedUserId = requestsToDraw[0].Id;
			}

			var maxItemsCount = requestsToDraw.Count;
			var needToDrawSelected = selectedUserId != NotSelectedUserId;

			var containingSpaceWidth = maxItemsCount * 44 + (needToDrawSelected ? FriendItemHeight : 0);

			// The viewport is 308 tall, enough for 7 rows of 44; DrawSearchInput and
			// DrawAddAllRefuseAllButtons cap their offsets at 7 rows to match.
			Slider.BeginSlider(ContentLeft + 5, ContentTop + 40, ContentWidth - 5, 308, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, ContentWidth - 5, containingSpaceWidth);

			var itemsDrawn = 0;
			var selectedMessageDrawn = false;

			// Draw messages
			foreach (var message in requestsToDraw)
			{
				var isFriend = Plugins.GameCenter.LorroBexCenterManager.IsFrendOfMine(message.Id);
				var isOnline = message.IsOnline;
				var isSelected = message.Id == selectedUserId;
				var isFriendRequestSent = Plugins.GameCenter.LorroBexCenterManager.IsFrendRequestSent(message.Id);
				var playerName = message.Name;
				var descriptionUnder = string.Format("{0}: {1}", Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Pilots), message.Description.Replace(",", ", "));

				DrawItemPlayerOrMessage(
					itemsDrawn,
					message.Id,
					-1,
					isSelected,
					isSelected,
					selectedMessageDrawn,
					44,
					!isFriendRequestSent ? (bool?)isFriend : null,
					isOnline,
					playerName,
					OnPlayerClick,
					new object[] { message.Id },
					isSelected ? descriptionUnder : null,
					false,
					isSelected,
					Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Confirm),
					OnAddToFriendsAgreeClick,
					new object[] { message.Id },
					isSelected,
					Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Refuse),
					OnAddToFriendsRefuseClick,
					new object[] { message.Id, message.Name },
					leftMessage: 160,
					fbUserId: message.FBUserId,
					profileUserId: message.UserId);

				if (isSelected)
				{
					selectedMessageDrawn = true;
				}

				itemsDrawn++;
			}
			Slider.EndSlider();
			Slider.DrawVerticalScrollBar(ContentLeft + 496, ContentTop + 5, 308, LeftNotScaleFrom, TopNotScaleFrom);
		}

		/// <summary>
		/// Toggles the expanded row; clicking the expanded row collapses it.
		/// </summary>
		private static void OnPlayerClick(object[] objects)
		{
			var userId = (int) objects[0];
			selectedUserId = selectedUserId == userId ? NotSelectedUserId : userId;
		}

		#endregion

		#region Search friends

		/// <summary>
		/// Incoming requests are shown only while the search box is empty; typing a name replaces
		/// them with search results.
		/// </summary>
		private static void DrawFindFriendsTab()
		{
			bool needToDrawFriendsRequests = Plugins.GameCenter.LorroBexCenterManager.FrendsRequests != null
				&& Plugins.GameCenter.LorroBexCenterManager.FrendsRequests.Count > 0
				&& string.IsNullOrEmpty(playerNameToSearch);

			if (needToDrawFriendsRequests)
			{
				DrawFriendsRequestsTab();
			}

			DrawSearchInput(needToDrawFriendsRequests);

			if (!needToDrawFriendsRequests)
			{
				DrawFoundFriendsAndPlayers();
			}
		}

		/// <summary>
		/// The search input moves below the request list while requests are shown. Example with 2
		/// requests, none expanded: 64 + 15 + 120 + 88 = 287; with one request, which is selected:
		/// 64 + 15 - 30 + 120 + 44 + 10 = 223. Nothing is drawn while a request is running.
		/// </summary>
		private static void DrawSearchInput(bool needToDrawFriendsRequests)
		{
			if (!Plugins.GameCenter.LorroBexCenterManager.IsLoading)
			{
				var friendRequestsCount = needToDrawFriendsRequests ? FriendRequestsCount : 0;
				if (friendRequestsCount > 7)
				{
					friendRequestsCount = 7;
				}

				int searchInputTop = ContentTop + 15 +
										(needToDrawFriendsRequests
											? (friendRequestsCount == 1 ? -30 : 0) + 120 + friendRequestsCount * 44 +
												(selectedUserId != NotSelectedUserId ? PlayerNameMaxLength : 0)
											: 0);

				DrawLabel(Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.SearchOfNewFriends), searchInputTop);
				
				DrawInput(
					searchInputTop + 33,
					ref playerNameToSearch,
					PlayerNameMaxLength,
					Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.NameOfPlayerToSearch),
					Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.FindAPlayer),
					false,
					SearchPlayerByName,
					ref isKeyboardShowingSearchPlayer);

				// Enter searches; Escape clears the text and searches, which with empty text only
				// empties the results.
				if (UnityEngine.Event.current.keyCode == UnityEngine.KeyCode.Return || UnityEngine.Event.current.keyCode == UnityEngine.KeyCode.KeypadEnter)
				{
					SearchPlayerByName(null);
				}

				if (UnityEngine.Event.current.keyCode == UnityEngine.KeyCode.Escape)
				{
					playerNameToSearch = string.Empty;
					SearchPlayerByName(null);
				}
			}
		}

		/// <summary>
		/// Text field used by the search: the background is a button that opens the keyboard; on
		/// desktop a focused GUI.TextField edits value while the keyboard flag is set, otherwise
		/// the value or the hint is shown as a label. The mobile keyboard submits through doAction,
		/// and value finally passes through StringHelper.ProcessString with the length limit.
		/// </summary>
		private static void DrawInput(
			int top,
			ref string value,
			int valueMaxLength,
			string hint,
			string buttonName,
			bool isBig,
			Delegates.DelegateWithManyParameters doAction,
			ref bool isKeyboardShowing)
		{
			if (value == null)
			{
				value = string.Empty;
			}

			// Draw search player input
			int playerNameLeft = ContentLeft + 5;
			Assets.Scripts.Localization.FontHelper.SetFontSize(FontSize.Pt30);
			var labelStyle = StyleHelper.LabelStyle;
			labelStyle.normal.textColor = ColorHelper.OrangeColor;

			// Get parameters
			var backTexture = isBig
				? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterTextBoxBig"]
				: GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterTextBox"];
			var playerNameToSearchRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, playerNameLeft, top, backTexture.width, backTexture.height, LeftNotScaleFrom,
				TopNotScaleFrom);

			// Draw search input or player name
			UnityEngine.GUI.DrawTexture(playerNameToSearchRect, backTexture);

			ButtonHelper.Button(playerNameToSearchRect, ShowKeyboard, null);

			// White while editing or holding text, light blue when showing the hint.
			labelStyle.normal.textColor = isKeyboardShowing
				|| !string.IsNullOrEmpty(value)
					? ColorHelper.AlmostWhiteColor
					: ColorHelper.LightBlueColor;
			labelStyle.alignment = UnityEngine.TextAnchor.MiddleCenter;

			if (isKeyboardShowing)
			{
				if (Version.IsMobileOs)
				{
					LabelHelper.GuiLabel(playerNameToSearchRect, value, labelStyle);
				}
				else
				{
					// Both edges move by the same amount, shifting the field down by the font size
					// divided by 7.5 without resizing it.
					playerNameToSearchRect.yMin += Assets.Scripts.Localization.FontHelper.CurrentFontSizeInPt / 7.5f;
					playerNameToSearchRect.yMax += Assets.Scripts.Localization.FontHelper.CurrentFontSizeInPt / 7.5f;
					// Naming and focusing the control keeps keyboard input in this field on each
					// frame it is drawn.
					UnityEngine.GUI.SetNextControlName("TextField");
					value = UnityEngine.GUI.TextField(playerNameToSearchRect, value, labelStyle);
					UnityEngine.GUI.FocusControl("TextField");
				}
			}
			else
			{
				LabelHelper.GuiLabel(
					playerNameToSearchRect,
					string.IsNullOrEmpty(value) ? hint : value,
					labelStyle);
			}

			CheckKeyboard(doAction, ref value, valueMaxLength, hint);
			value = StringHelper.ProcessString(value, false, valueMaxLength);
		}

		/// <summary>
		/// Sets the search field's flag directly, not the flag DrawInput received by ref.
		/// </summary>
		private static void ShowKeyboard(object[] objects)
		{
			if (Version.IsMobileOs)
			{
				IphoneKeyboardHelper.ShowKeyboard(null);
			}

			isKeyboardShowingSearchPlayer = true;
		}

		/// <summary>
		/// Stores the search answer; DrawFoundFriendsAndPlayers filters it on every frame.
		/// </summary>
		private static void UsersSearchCompleted(System.Collections.Generic.List<GameCenterUtils.Models.User> users)
		{
			foundUsers = users;
		}

		/// <summary>
		/// Clears keyboard state, selection and old results first; a request is sent only for
		/// non-empty text while nothing is loading, and UsersSearchCompleted receives the answer.
		/// </summary>
		private static void SearchPlayerByName(object[] objects)
		{
			IphoneKeyboardHelper.HideKeyboard();
			isKeyboardShowingSearchPlayer = false;
			selectedUserId = NotSelectedUserId;

			foundUsers = new System.Collections.Generic.List<GameCenterUtils.Models.User>();

			if (!string.IsNullOrEmpty(playerNameToSearch)
				&& !Plugins.GameCenter.LorroBexCenterManager.IsLoading)
			{
				Plugins.GameCenter.LorroBexCenterManager.SearchUsers(playerNameToSearch, UsersSearchCompleted);
			}
		}

		private static void CheckKeyboard(
			Delegates.DelegateWithManyParameters doAction, 
			ref string value,
			int valueMaxLength,
			string hint)
		{
			// Returns true when the native keyboard submits, which runs the input's action.
			if (IphoneKeyboardHelper.DrawIphoneKeyboard(
				ref value,
				hint,
				valueMaxLength))
			{
				doAction(null);
			}
		}

		/// <summary>
		/// Hidden while the keyboard is up. Results leave out existing friends and users already
		/// asked. The count label appears only when search text exists and reads Loading... while a
		/// request runs. The list starts at ContentTop + 138 = 202 with a 394-tall viewport.
		/// </summary>
		private static void DrawFoundFriendsAndPlayers()
		{
			int loadingFriendTop = ContentTop + 100;

			// Draw found players
			if (!isKeyboardShowingSearchPlayer)
			{
				var foundUsersToDraw = foundUsers.FindAll(user =>
				                                          !Plugins.GameCenter.LorroBexCenterManager.IsFrendOfMine(user.Id)
				                                          &&
				                                          !Plugins.GameCenter.LorroBexCenterManager.IsFrendRequestSent(user.Id));

				var loadingText = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.FoundNewPlayers) +
				                                " " + foundUsersToDraw.Count;
				if (Plugins.GameCenter.LorroBexCenterManager.IsLoading)
				{
					loadingText = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Loading) + "...";
				}

				// Draw loading
				var labelRect = RectHelper.CreateScaledRect(
					ScaleType.ScalePosition,
					ContentLeft + 20,
					loadingFriendTop - 4,
					ContentWidth,
					100,
					LeftNotScaleFrom,
					TopNotScaleFrom);

				var labelStyle = StyleHelper.LabelStyle;
				labelStyle.normal.textColor = ColorHelper.OrangeColor;
				
				if (!string.IsNullOrEmpty(playerNameToSearch))
				{
					LabelHelper.GuiLabel(labelRect, loadingText, labelStyle);
				}

				// Start drawing items
				int containingSpaceHeight = 394;
				bool needToDrawSelected = selectedUserId != NotSelectedUserId;

				// 44 per row plus 41 for the expanded row, minus 2.
				int containingHeight = foundUsersToDraw.Count * 44 + (needToDrawSelected ? FriendItemHeight : 0) - 2;

                loadingFriendTop += 38;
				Slider.BeginSlider(ContentLeft + 5, loadingFriendTop, ContentWidth - 5, containingSpaceHeight, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, ContentWidth - 5, containingHeight);

				int i = 0;
				bool selectedMessageDrawn = false;
				foreach (var user in foundUsersToDraw)
				{
					int itemTopPosition = i * 44 + (selectedMessageDrawn ? FriendItemHeight : 0);

					// Visibility is tested over 88, two rows, so a partly visible expanded row is
					// still drawn.
					bool isItemVisible = Slider.IsRectVisibleVerticale(itemTopPosition, 88);
					if (isItemVisible)
					{
						bool isFriend = Plugins.GameCenter.LorroBexCenterManager.IsFrendOfMine(user.Id);
						bool? isOnline = user.IsOnline;

						if (user.Id == selectedUserId)
						{
							// Toggle friends
							bool isFriendRequestToBeAcceptedOrCancelled = Plugins.GameCenter.LorroBexCenterManager.IsFrendRequestSentToMe(user.Id);
							bool isFriendRequestSentToUser = Plugins.GameCenter.LorroBexCenterManager.IsFrendRequestSent(user.Id);
							var leftButtonText = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.ToFriends);
							Delegates.DelegateWithManyParameters doActionOnLeftButton = OnAddToFriendsClick;

							// The second-line button sends a request, accepts one received, or
							// withdraws one sent, by request state; Reject appears on the first
							// line when this user has asked the player.
							if (isFriendRequestSentToUser)
							{
								leftButtonText = isFriendRequestToBeAcceptedOrCancelled
									? Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Add)
									: Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Cancel);
								doActionOnLeftButton = isFriendRequestToBeAcceptedOrCancelled ? OnAddToFriendsAgreeClick : (Delegates.DelegateWithManyParameters)RemoveFriend;
							}

							var descriptionUnder = string.Format(
								"{0}: {1}",
								Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Pilots),
								user.Description.Replace(",", ", "));

							// Draw user
							DrawItemPlayerOrMessage(
								i,
								user.Id,
								-1,
								true,
								true,
								selectedMessageDrawn,
								44,
								!isFriendRequestSentToUser ? (bool?)isFriend : null,
								isOnline,
								user.Name,
								OnPlayerClick,
								new object[] { user.Id },
								descriptionUnder,
								needToDrawLeftButton: isFriendRequestToBeAcceptedOrCancelled,
								labelButtonLeft: Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Reject),
								onButtonLeftClick: RejectFriend,
								buttonLeftParameters: new object[] { user.Id },
								needToDrawRightRightButton: true,
								labelButtonRightRight: leftButtonText,
								onButtonRightRightClick: doActionOnLeftButton,
								buttonRightRightParameters: new object[] { user.Id },
								leftMessage: 160,
								fbUserId: user.FBUserId,
								profileUserId: user.UserId);

							selectedMessageDrawn = true;
						}
						else
						{
							// Draw user
							var isFriendRequestSentToUser = Plugins.GameCenter.LorroBexCenterManager.IsFrendRequestSent(user.Id);
							DrawItemPlayerOrMessage(
								i,
								user.Id,
								-1,
								false,
								false,
								selectedMessageDrawn,
								44,
								!isFriendRequestSentToUser ? (bool?)isFriend : null,
								isOnline,
								user.Name,
								OnPlayerClick,
								new object[] { user.Id },
								fbUserId: user.FBUserId,
								profileUserId: user.UserId);
						}
					}
					i++;
				}

				Slider.EndSlider();
				Slider.DrawVerticalScrollBar(ContentLeft + 496, loadingFriendTop, containingSpaceHeight, LeftNotScaleFrom, TopNotScaleFrom);
			}
		}

		#endregion

		#region Server

		/// <summary>
		/// Server form: map and time sliders with the Start server button under them.
		/// </summary>
		private static void DrawServerTab()
		{
			DrawSliders();
			DrawStartServerButton();
		}

		private static void OnInviteAllToGameClick(object[] objects)
		{
			// Select all toggles: when the invite count equals the friend count everyone is
			// removed, otherwise every friend not yet invited is added.
			if (friendsInvitedToGame.Count == FriendsListSortedToDraw.Count)
			{
				friendsInvitedToGame = new System.Collections.Generic.List<int>();
			}
			else
			{
				foreach (var user in FriendsListSortedToDraw)
				{
					if (!friendsInvitedToGame.Contains(user.Id))
					{
						friendsInvitedToGame.Add(user.Id);
					}
				}
			}
		}

		// Sliders
		private static void DrawSliders()
		{
			// Draws the Map caption with the selected map's name beside it, the map slider, and
			// the game-time slider 260 units below.
			Assets.Scripts.Localization.FontHelper.SetFontSize(FontSize.Pt36);

			// Draw map
			var labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, ContentLeft + 5, ContentTop + 5, ContentWidth,
				100, LeftNotScaleFrom, TopNotScaleFrom);
			string mapLabelString = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Map);

			var labelStyle = StyleHelper.LabelStyle;
			labelStyle.normal.textColor = ColorHelper.OrangeColor;
			LabelHelper.GuiLabel(labelRect, mapLabelString, labelStyle);

			// Draw map name
			labelRect = RectHelper.CreateScaledRect(
				ScaleType.ScalePosition,
				ContentLeft + 5 + StyleHelper.GetStringWidth(mapLabelString, labelStyle) + 5,
				ContentTop + 5,
				ContentWidth,
				100,
				LeftNotScaleFrom,
				TopNotScaleFrom);
			string mapName = LevelHelper.GetFullNameOfMap(Options.SelectedLevel);
			labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;

			LabelHelper.GuiLabel(labelRect, mapName, labelStyle);

			int top = ContentTop + 50;

			// Draw map slider
			GuiMenuNewServer.DrawMapSlider(ContentLeft + 2, top, false, true);

			// Draw time slider
			top += 218 + 42;

			// The time slider runs from 180 to 600 seconds and is shown as m:ss; TabItemFullHeight
			// is 60, so the subtraction leaves the seconds. Example: 300 gives 5 and 300 - 5 * 60
			// = 0, shown as "5:00".
			float sliderPosition = Options.GameTime;
			var gameTimeInMinutes = (int)(sliderPosition / 60.0f);
			var gameTimeInSeconds = (int)sliderPosition - gameTimeInMinutes * TabItemFullHeight;
			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawSlider(
				left: ContentLeft - 2,
				top: top,
				message: Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Time),
				value: gameTimeInMinutes + ":" + gameTimeInSeconds.ToString("D2"),
				sliderPosition: ref sliderPosition,
				sliderPositionMin: 180f,
				sliderPositionMax: 600f,
				fancyPositionText: true);
			// Rounds down to a multiple of 30 seconds. Example: 437 becomes 14 * 30 = 420, shown
			// as 7:00.
			Options.GameTime = (int)sliderPosition / 30 * 30;
		}

		/// <summary>
		/// Select all button, disabled while the server is being created.
		/// </summary>
		private static void DrawInviteAllButton()
		{
			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawBottomCentralButton(
				Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.SelectAll), OnInviteAllToGameClick, 350, 465, LeftNotScaleFrom, TopNotScaleFrom,
				!isCreatingServer);
		}

		/// <summary>
		/// Start button, disabled while creation is in progress.
		/// </summary>
		private static void DrawStartServerButton()
		{
			Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.DrawBottomCentralButton(Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.StartServer), OnStartServerClick, 350, 530, LeftNotScaleFrom, TopNotScaleFrom,
				!isCreatingServer);
		}

		/// <summary>
		/// Requires at least one invited friend. Sets the private server's options (name, death
		/// match, player cap, stake) and requests creation; invitations go out in
		/// InviteFriendsToCreatedGame once ServerCreated fires, and the buttons stay disabled until
		/// then.
		/// </summary>
		private static void OnStartServerClick(object[] objects)
		{
			if (friendsInvitedToGame.Count > 0)
			{
				isCreatingServer = true;

				Options.NewServerName = "GC";
                Options.GameType = GameType.DeathMatch;
				Options.MaxPlayersWithoutServerCurrent = MaxPlayersCountOnUserServer;
				Options.RoundStake = 10000;

				var serverInformation = new Irrelevant.Assets.Scripts.Utils.Network.ServerInformation
				{
					Name = Options.NewServerName,
					Map = Options.SelectedLevel,
					GameType = Options.GameType,
					RoundStake = Options.RoundStake,
					MaxConnections = Options.MaxPlayersWithoutServerCurrent,
					OwnerExperience = Profile.Pilot.Experience,
					GameTime = Options.GameTime,
					GameCost = new UnityUtils.Secure.SecureInt32(Options.GameCost)
				};

				NetworkManager.CreateServer(Assets.Scripts.Utils.Network.ServerType.GameCenter, serverInformation);
			}
			else
			{
				AlertHelper.AddNotification(Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.InviteFriendsFirst));
			}
		}

		/// <summary>
		/// Sends one InviteToServer command with the room name to every invited friend, then clears
		/// the list so the invitation goes out once.
		/// </summary>
		private static void InviteFriendsToCreatedGame(Irrelevant.Assets.Scripts.Utils.Network.ServerInformation serverInformation)
		{
			if (friendsInvitedToGame.Count > 0)
			{
				lock (friendsInvitedToGame)
				{
					if (friendsInvitedToGame.Count > 0)
					{
						UnityEngine.Debug.LogError("TODO:Invite friend to game");
						Plugins.GameCenter.LorroBexCenterManager.SendCommand(friendsInvitedToGame,
							Plugins.GameCenter.GameCenterCommand.InviteToServer, string.Format("{0}", serverInformation.RoomName));
						friendsInvitedToGame.Clear();
					}
				}
			}
		}

		#endregion

		#region Find friends

		/// <summary>
		/// True when the user is the selected one.
		/// </summary>
		private static bool IsRequestToMyAccount(GameCenterUtils.Models.User user)
		{
			return user.Id == selectedUserId;
		}

		/// <summary>
		/// Same test as the filter in DrawFoundFriendsAndPlayers: neither a friend nor already
		/// asked.
		/// </summary>
		private static bool IsUserNotFriend(GameCenterUtils.Models.User user)
		{
			return !Plugins.GameCenter.LorroBexCenterManager.IsFrendOfMine(user.Id)
				&& !Plugins.GameCenter.LorroBexCenterManager.IsFrendRequestSent(user.Id);
		}

		#endregion

		#region Other

		/// <summary>
		/// Facebook invite flow: without internet a notice shows for 5 seconds; when logged in it
		/// invites at once; a profile with a linked id logs in first; otherwise the player is asked
		/// to link an account.
		/// </summary>
		private static void OnInviteFromFacebookClick()
		{
			if (NetworkManager.IsInternetAvailable)
			{
				if (FacebookBinding.IsLoggedIn)
				{
					InviteFriendsFromFacebook();
				}
				else if (!string.IsNullOrEmpty(Profile.FBUserId))
				{
					FacebookBinding.Login(FacebookLoginCallback);
				}
				else
				{
					AlertHelper.AddAlert(
						Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(
							Assets.Scripts.Localization.LocalizationKey.Confirmation),
						Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(
							Assets.Scripts.Localization.LocalizationKey.WouldYouLikeToLinkYourFacebookAccount),
						true,
						OnLinkFacebookAccountConfirmClick);
				}
			}
			else
			{
				AlertHelper.AddNotification(
					Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(
						Assets.Scripts.Localization.LocalizationKey.NoNetwork), true, 5f);
			}
		}

		/// <summary>
		/// After login a new Facebook id is registered with the profile, and the invite dialog
		/// follows when registration completes.
		/// </summary>
		private static void OnLinkFacebookAccountConfirmClick(object[] objects)
		{
			FacebookBinding.Login(() =>
			{
				// Update profile
				if (!string.IsNullOrEmpty(FacebookBinding.UserId))
				{
					PlayerProfileHelper.RegisterProfile(null, null, FacebookBinding.UserId, InviteFriendsFromFacebook);
				}
			});
		}

		/// <summary>
		/// Logging in with the linked account authorizes again to store the new access token and
		/// invites if that succeeds; a different account is logged out with a notice.
		/// </summary>
		private static void FacebookLoginCallback()
		{
			if (FacebookBinding.UserId == Profile.FBUserId)
			{
				// Authorize again to update fb access token
				var model = new AuthProfileModel(Options.DeviceUniqueId, null, null, FacebookBinding.UserId, FacebookBinding.AccessToken);
				if (PlayerProfileHelper.LoadAuthProfile(model))
				{
					InviteFriendsFromFacebook();
				}
			}
			else
			{
				FacebookBinding.Logout();
				AlertHelper.AddNotification(Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.AnotherFacebookAccountWasLinked), true, 5f);
			}
		}

		/// <summary>
		/// Opens the Facebook request dialog with a filter limiting it to friends not using the app
		/// yet, and a localized message.
		/// </summary>
		private static void InviteFriendsFromFacebook()
		{
			if (FacebookBinding.IsLoggedIn)
			{
				FacebookBinding.FriendSelectorFilters = "[\"app_non_users\"]";
				FacebookBinding.FriendSelectorMessage = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.CheckOutThisGame);
				FacebookBinding.AppRequest(null);
			}
		}

		#endregion

		#endregion

		#endregion
	}
