/*
 * Shows a tournament's players as a horizontally paged grid of names with avatars, and snaps the
 * grid to whole pages after the user drags it. LoadTournamentPlayers rebuilds every page and row
 * for a tournament and maps each shown player to its avatar link. The pageLoaded delegate then
 * shows only the current page's avatars and requests their pictures. Update turns a drag of the
 * "Items" anchor into a page change, animates the anchor to that page's resting position and
 * rotates the menu camera by how far the anchor moved.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TournamentUtils.Models;

using UnityEngine;

public class GuiTournamentPlayers : UnityBehaviour
{
	private const int CountColumns = 3;
	/// <summary>
	/// Must equal CountColumns * CountRows, because the layout loop splits each index by
	/// CountInPage and then by CountRows.
	/// </summary>
	private const int CountInPage  = 30;
	private const int CountRows    = 10;
	private const float PageWidth   = 700;
	private const float PagingDelta = 50;

	public GuiTournamentPaging PagingPlayers;

	/// <summary>
	/// Filled only in LoadTournamentPlayers, for items that hold a real player; pageLoaded and
	/// SetPlayerAvatar read it by player.
	/// </summary>
	private readonly Dictionary<TournamentPlayer, GuiToutnamentFacebookLink> avatarsDictionary = new Dictionary<TournamentPlayer, GuiToutnamentFacebookLink>();

	private readonly List<Transform> background = new List<Transform>();

	private readonly Color colorBackgroundEven = new Color(0.09f, 0.09f, 0.09f);
	private readonly Color colorBackgroundOdd  = new Color(0.06f, 0.06f, 0.06f);

	private readonly List<Transform> items = new List<Transform>();

	private Transform anchor;

	private Vector3 anchorPosition;

	private int countPages;

	private int currentPage;

	private bool isPagingAnimation;

	private Texture textureNoImage;

	/// <summary>
	/// Hides every avatar, then shows those whose key index falls in [pageIndex*30,
	/// pageIndex*30+30). A picture is requested only while an avatar still shows the placeholder,
	/// which is compared by texture name.
	/// </summary>
	private readonly Action<int, GuiTournamentPlayers> pageLoaded = (pageIndex, instance) =>
	{
		var keys = instance.avatarsDictionary.Keys.ToList();
		foreach (var itemPair in instance.avatarsDictionary)
		{
			if (itemPair.Value != null && itemPair.Value.FacebookAvatar != null)
			{
				itemPair.Value.FacebookAvatar.enabled = false;
			}
		}

		var minIndex = pageIndex * CountInPage;
		for (var index = minIndex; index < minIndex + CountInPage; index++)
		{
			if (keys.Count <= index)
			{
				continue;
			}

			var player = keys[index];
			if (instance.avatarsDictionary.ContainsKey(player) == false)
			{
				continue;
			}

			if (instance.avatarsDictionary[player] == null || instance.avatarsDictionary[player].FacebookAvatar == null)
			{
				continue;
			}

			instance.avatarsDictionary[player].FacebookAvatar.enabled = true;

			if (instance.avatarsDictionary[player].FacebookAvatar.mainTexture.name != instance.textureNoImage.name)
			{
				continue;
			}

			// The returned texture is applied at once; the callback looks the picture up again by
			// the id it is given and applies that too.
			Texture userPicture = GameCenterUserFacebookPictureHelper.GetFacebookPictureOfUser(player.UserId, (facebookAvatar) =>
			{
				Texture refetchedPicture = GameCenterUserFacebookPictureHelper.GetFacebookPictureOfUser(facebookAvatar.UserId);
				SetPlayerAvatar(refetchedPicture, instance, player);
			});

			SetPlayerAvatar(userPicture, instance, player);
		}
	};

	private static void SetPlayerAvatar(Texture userPicture, GuiTournamentPlayers instance, TournamentPlayer player)
	{
		// Skips null or unnamed textures and players whose link or avatar is gone.
		if (userPicture != null && !string.IsNullOrEmpty(userPicture.name) 
		 && instance.avatarsDictionary.ContainsKey(player) 
		 && instance.avatarsDictionary[player] != null
		 && instance.avatarsDictionary[player].FacebookAvatar != null)
		{
			userPicture.mipMapBias = -2;
			instance.avatarsDictionary[player].FacebookAvatar.mainTexture = userPicture;

			instance.avatarsDictionary[player].FacebookAvatar.MakePixelPerfect();
			Vector3 localScale = instance.avatarsDictionary[player].FacebookAvatar.cachedTransform.localScale;
			// Fits the larger side to 20 units: a pixel-perfect scale of 50 x 40 gives min(0.4,
			// 0.5) = 0.4, so 20 x 16.
			float scale = Mathf.Min(20 / localScale.x, 20 / localScale.y);
			instance.avatarsDictionary[player].FacebookAvatar.cachedTransform.localScale = localScale * scale;

            instance.avatarsDictionary[player].FacebookUrl = GameCenterUserFacebookPictureHelper.GetFacebookUrl(player.UserId);
		}
	}

	public void LoadTournamentPlayers(Tournament tournament)
	{
		// Nothing is cleared when there are no players, so the old grid stays on screen.
		if (tournament.Players == null)
		{
			return;
		}

		textureNoImage = (Texture)Resources.Load("GUI/Textures/Menu3/MenuGameCenterNoImage");

		// Sorts the caller's list in place, so both the numbering and the dictionary follow the
		// name order.
		tournament.Players.Sort(delegate(TournamentPlayer p1, TournamentPlayer p2)
		{
			return string.Compare(p1.PilotName, p2.PilotName, StringComparison.OrdinalIgnoreCase);
		});
		if (anchor == null)
		{
			anchor = this.Transform.FindChild("Items");
		}

		// Old items and page backgrounds are destroyed before rebuilding, so repeated loads do not
		// stack up.
		foreach (Transform item in items)
		{
			Destroy(item.gameObject);
		}
		items.Clear();
		foreach (Transform pageBackground in background)
		{
			Destroy(pageBackground.gameObject);
		}
		background.Clear();

		avatarsDictionary.Clear();

		// Rounds up to whole pages: 31 players give 30/30 + 1 = 2. With 0 players, integer
		// division gives -1/30 = 0, so there is one empty page.
		countPages = ((tournament.Players.Count - 1) / CountInPage) + 1;
		for (int i = 0; i < countPages; i++)
		{
			Transform pageBackground = ((GameObject)Instantiate(Resources.Load("GUI/Prefabs/Tournament Players Backround"))).transform;
			pageBackground.parent = anchor;
			pageBackground.localScale = Vector3.one;
			pageBackground.localPosition = new Vector3((i * PageWidth) + 170f, -135f, 0f);
			background.Add(pageBackground);
		}
		// Fills every slot on every page, column by column: j = 45 gives page 1, column 1, row 5,
		// at x = 700 + 170 = 870 and y = -140.
		for (int j = 0; j < countPages * CountRows * CountColumns; j++)
		{
			int page = j / CountInPage;
			int column = (j % CountInPage) / CountRows;
			int row = (j % CountInPage) % CountRows;
			float x = (page * PageWidth) + (column * 170f);
			float y = -row * 28f;
			Transform item = ((GameObject)Instantiate(Resources.Load("GUI/Prefabs/Tournament Player Item"))).transform;
			item.parent = anchor;
			item.localScale = Vector3.one;
			item.localPosition = new Vector3(x, y, 0f);
			Transform itemBackground = item.FindChild("Background");
			itemBackground.GetComponent<UIDragObject>().target = anchor;
			// Checkerboard shading: a cell takes the odd color when its column and row have the
			// same parity.
			if (((((column % 2) == 0) && ((row % 2) == 0)) || ((column % 2) == 1 && ((row % 2) == 1))))
			{
				itemBackground.GetComponent<UISprite>().color = colorBackgroundOdd;
			}
			else
			{
				itemBackground.GetComponent<UISprite>().color = colorBackgroundEven;
			}
			// Slots past the last player get an empty label and no dictionary entry.
			if (j < tournament.Players.Count)
			{
				GuiTournamentLocalizer.LocalizeLabel(item.FindChild("Label Name").GetComponent<UILabel>(), string.Format("{0,3}. {1}", j + 1, tournament.Players[j].PilotName));

				GuiToutnamentFacebookLink guiToutnamentFacebookLink = item.GetComponent<GuiToutnamentFacebookLink>();
				UITexture facebookAvatar = guiToutnamentFacebookLink.FacebookAvatar;
				facebookAvatar.mainTexture = textureNoImage;
				facebookAvatar.enabled = false;
				avatarsDictionary.Add(tournament.Players[j], guiToutnamentFacebookLink);
			}
			else
			{
				item.FindChild("Label Name").GetComponent<UILabel>().text = string.Empty;
			}
			items.Add(item);
		}
		PagingPlayers.Init(countPages);
		PagingPlayers.SetPage(currentPage);

		// Uses currentPage as it stands, so the last page is kept across loads unless ResetPaging
		// was called first.
		pageLoaded(currentPage, this);
	}

	public void ResetPaging()
	{
		currentPage = 0;
	}

	protected override void Start()
	{
		if (anchor == null)
		{
			anchor = this.Transform.FindChild("Items");
		}
		anchorPosition = anchor.localPosition;
	}

	protected override void Update()
	{
		// Snapping runs only when no touch or left button is held. While a drag is on, the else
		// branch clears isPagingAnimation so the next release may change page again.
		if ((Input.touchCount == 0) && !Input.GetMouseButton(0) && (countPages > 0))
		{
			Vector3 localPosition = anchor.localPosition;
			if (!isPagingAnimation)
			{
				// Page p rests at -700p - 170. On page 1 that is -870; releasing at -930 is 60
				// past it, more than 50, so the grid moves to page 2 if that page exists.
				float pageRestX = -PageWidth * currentPage + -170;
				int oldPage = currentPage;
				if (Mathf.Abs(pageRestX - localPosition.x) > PagingDelta)
				{
					if (localPosition.x < pageRestX)
					{
						currentPage++;
						if (currentPage >= countPages)
						{
							currentPage = countPages - 1;
						}
					}
					else
					{
						currentPage--;
						if (currentPage < 0)
						{
							currentPage = 0;
						}
					}

					if (oldPage != currentPage)
					{
						pageLoaded(currentPage, this);
					}

					PagingPlayers.SetPage(currentPage);
					isPagingAnimation = true;
				}
			}
			float targetX = -PageWidth * currentPage + -170;
			if (Mathf.Abs(localPosition.x - targetX) > 0.1f)
			{
				// Eases toward the target at three times the remaining distance per second. The
				// step is at least 1 unit, and the result is rounded to whole units, so it settles
				// within 0.1.
				float step = ((targetX - localPosition.x) * 3) * Time.unscaledDeltaTime;
				if (Mathf.Abs(step) < 1f)
				{
					step = Mathf.Sign(step);
				}
				localPosition.x += step;
				localPosition.x = Mathf.Round(localPosition.x);
				anchor.localPosition = localPosition;
			}
		}
		else
		{
			isPagingAnimation = false;
		}
		// Rotates the camera by a tenth of this frame's anchor movement, whether it came from
		// dragging or from snapping.
		float anchorShift = anchor.localPosition.x - anchorPosition.x;
		GuiMenuCameraHelper.RotateCamera(anchorShift * 0.1f);
		anchorPosition = anchor.localPosition;
	}
}
