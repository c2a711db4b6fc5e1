/*
 * Maps each Level to display names, a menu icon texture and a game length, and picks a random next
 * level weighted by per-level frequencies. GetNewMap expands the frequency table into a list with
 * one entry per unit of weight, then draws uniformly from that list. It also writes the chosen
 * level's game length into Options.GameTime, so one call yields both the level and its matching
 * time. The icon lookup reads from the GuiMenuManager singleton, so that instance must exist
 * before the lookup is called.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public static class LevelHelper
{
	/// <summary>
	/// Fallback length that GetGameTime returns for any level missing from LevelGameTimes.
	/// </summary>
	public const int DefaultGameTime = 300;
	/// <summary>
	/// Relative draw weights that sum to 77, so GreatIndustry is picked with chance 10/77 (about
	/// 13%) and Hoover with 4/77 (about 5%). A level absent from this table is never picked.
	/// </summary>
	private static readonly Dictionary<Level, int> LevelFrequencies = new Dictionary<Level, int> 
	{ {Level.GreatIndustry, 10},
	{Level.MexicanGulf, 10}, 
	{Level.AirField, 6}, 
	{Level.Hoover, 4}, 
	{Level.HongKong, 8}, 
	{Level.LaunchPad, 7}, 
	{Level.LaunchPadNight, 4}, 
	{Level.IceCanyon, 8}, 
	{Level.GrandCanyon, 10}, 
	{Level.Islands, 10}, 
	};
	/// <summary>
	/// Per-level game length, in the same unit as DefaultGameTime.
	/// </summary>
	private static readonly Dictionary<Level, int> LevelGameTimes = new Dictionary<Level, int> 
	{ 
		{Level.GreatIndustry, 300},
		{Level.MexicanGulf, 300}, 
		{Level.AirField, 360}, 
		{Level.Hoover, 300}, 
		{Level.HongKong, 360}, 
		{Level.LaunchPad, 360}, 
		{Level.LaunchPadNight, 360}, 
		{Level.IceCanyon, 300}, 
		{Level.GrandCanyon, 300}, 
		{Level.Islands, 300}, };
	
	public static string GetFullNameOfMap(Level level)
	{
		// Any level without a case below returns an empty string.
		string fullName = string.Empty;
		switch (level)
		{
			case Level.MexicanGulf:
				fullName = "Mexican Gulf";
				break;
			case Level.GreatIndustry:
				fullName = "Great Industry";
				break;
			case Level.AirField:
				fullName = "Air Field";
				break;
			case Level.Hoover:
				fullName = "Hoover Dam";
				break;
			case Level.HongKong:
				fullName = "Hong Kong";
				break;
			case Level.LaunchPad:
				fullName = "Launch Pad";
				break;
			case Level.LaunchPadNight:
				fullName = "Launch Pad Night";
				break;
			case Level.IceCanyon:
				fullName = "Ice Canyon";
				break;
			case Level.GrandCanyon:
				fullName = "Grand Canyon";
				break;
			case Level.Islands:
				fullName = "Islands";
				break;
		}
		return fullName;
	}
	
	public static Level GetNewMap()
	{
		List<Level> availableLevels = new List<Level>();

		// A level with weight 6 adds 6 list entries, which makes its draw chance proportional to
		// its weight.
		foreach (var i in LevelFrequencies)
		{
			for (int j = 0; j < i.Value; j++)
			{
				availableLevels.Add(i.Key);
			}
		}

		// The integer overload of Random.Range excludes its upper bound, so the index runs from 0
		// to Count - 1, which is 0 to 76 here.
		Level newMap = availableLevels[UnityEngine.Random.Range(0, availableLevels.Count)];
		// Side effect: the global game time follows the newly picked level.
		Options.GameTime = GetGameTime(newMap);

		return newMap;
	}
	
	public static string GetShortNameOfMap(Level level)
	{
		string shortName = string.Empty;
		switch (level)
		{
			case Level.MexicanGulf:
				shortName = "M.GULF";
				break;
			case Level.GreatIndustry:
				shortName = "GR.IND";
				break;
			case Level.AirField:
				shortName = "AIR FLD";
				break;
			case Level.Hoover:
				shortName = "H.DAM";
				break;
			case Level.LaunchPad:
				shortName = "LNCH PAD";
				break;
			case Level.HongKong:
				shortName = "HONGKONG";
				break;
			case Level.LaunchPadNight:
				shortName = "L.P.NIGHT";
				break;
			case Level.IceCanyon:
				shortName = "I.CNYON";
				break;
			case Level.GrandCanyon:
				shortName = "G.CNYON";
				break;
			case Level.Islands:
				shortName = "ISLNDS";
				break;
		}
		return shortName;
	}

	public static Texture GetSmallTextureOfMap(Level level)
	{
		Texture result = null;
		switch (level)
		{
			case Level.GreatIndustry:
				result = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMapIconGreatIndustry"];
				break;
			case Level.MexicanGulf:
				result = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMapIconMexicanGulf"];
				break;
			case Level.AirField:
				result = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMapIconAirField"];
				break;
			case Level.Hoover:
				result = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMapIconHooverDam"];
				break;
			case Level.HongKong:
				result = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMapIconHongKong"];
				break;
			case Level.LaunchPad:
				result = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMapIconLaunchPad"];
				break;
			case Level.LaunchPadNight:
				result = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMapIconLaunchPadNight"];
				break;
			case Level.IceCanyon:
				result = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMapIconIceCanyon"];
				break;
			case Level.GrandCanyon:
				result = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMapIconGrandCanyon"];
				break;
			case Level.Islands:
				result = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMapIconIslands"];
				break;
			// Unlike the name lookups, this method throws for an unlisted level instead of
			// returning an empty value.
			default:
				throw new ArgumentOutOfRangeException("no icon for level " + level);
		}
		return result;
	}

	private static int GetGameTime(Level level)
	{
		int result;
		// When the level is missing from the table, the result falls back to DefaultGameTime
		// (300).
		if (!LevelGameTimes.TryGetValue(level, out result))
		{
			result = DefaultGameTime;
		}
		return result;
	}
}
