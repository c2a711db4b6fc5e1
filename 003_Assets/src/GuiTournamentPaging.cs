/*
 * Shows one indicator sprite per page under this object and highlights the current page. Init
 * rebuilds and centres the sprites, and SetPage recolours them, so Init must run first.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuiTournamentPaging : UnityBehaviour
{
	private const string PagingSpritePath = "GUI/Prefabs/Tournament Sprite Paging";
	
	private readonly List<UISprite> pagingSprites = new List<UISprite>();

	private static readonly Color ColorDefault = new Color(.47f, .47f, .47f);

	private static readonly Color ColorSelected = new Color(.82f, .82f, .82f);

	public void Init(int countPages)
	{
		// Clear all paging sprites
		foreach (var sprite in this.pagingSprites)
		{
			Object.Destroy(sprite.gameObject);
		}

		this.pagingSprites.Clear();

		// if there is only one page - nothing to instantiate
		if(countPages < 2)
		{
			// Fewer than two pages leaves the list empty, so SetPage then has nothing to colour.
			return;
		}

		for (int i = 0; i < countPages; ++i)
		{
			GameObject prefab = (GameObject) Object.Instantiate(Resources.Load(PagingSpritePath));

			UISprite sprite = prefab.GetComponent<UISprite>();
			// Reparenting keeps world scale and can change local scale, so the prefab's local
			// scale is saved here and put back afterwards.
			Vector3 localScale = sprite.transform.localScale;

			// Initialize all sprites
			sprite.transform.parent = this.Transform;
			sprite.transform.localScale = localScale;
			sprite.transform.localRotation = Quaternion.identity;
			
			this.pagingSprites.Add(sprite);
		}
		
		this.RepositionSprites();
	}

	private void RepositionSprites()
	{
		// This centres the row at a spacing of 10 units: three sprites give offset 10 and
		// positions -10, 0 and 10.
		float offset = (this.pagingSprites.Count - 1)* 10 / 2.0f;
		
		for (int i = 0; i < this.pagingSprites.Count; ++i)
		{
			this.pagingSprites[i].transform.localPosition = new Vector3(-offset + i* 10, 0, 0);
		}
	}

	public void SetPage(int page)
	{
		foreach (var sprite in this.pagingSprites)
		{
			sprite.color = ColorDefault;
		}

		// A page index at or past the count leaves every sprite in the default colour.
		if (page < this.pagingSprites.Count)
		{
			this.pagingSprites[page].color = ColorSelected;
		}
	}
}
