/*
 * Holds the helicopter skin rules used by menus and the pilot profile: which skins a model offers,
 * what each costs, which texture or material path to load, and how skin categories are labelled
 * and given icons. A static table maps each listed non-stock skin to a data object of its model,
 * and the price and model lookups read CostInGold and HelicopterModelType from that object.
 * GetSkinType sorts each skin into a category, and pricing divides the model cost by that
 * category. The texture lookup sends both stock skins to a per-model default path, which a
 * time-window promo flag can swap for the ghost-style texture. Ownership checks and purchases read
 * and act on the shared Profile.Pilot.Helicopter state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Resources.Objects.Helicopters.Scripts.Info.Data;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData.Skins
{
	public static class SkinHelper
	{
		/// <summary>
		/// Keyed by skin, with a fresh model data instance per entry; several skins of one model
		/// map to equal but separate objects. Default and DefaultStore are absent, so
		/// GetPriceForSkin returns 0 for them and GetHelicopterModelTypeBySkin returns Undefined. A
		/// skin added to the enum must also be added here, or it silently gets price 0 and no
		/// model.
		/// </summary>
		private static readonly Dictionary<Skin, HelicopterModelTypeDataBase> HelicopterSkins =
			new Dictionary<Skin, HelicopterModelTypeDataBase>
			{
				{ Skin.Ah1WIndividuality, new Ah1WData() },
				{ Skin.Ah1WCamouflage, new Ah1WData() },
				{ Skin.Ah1WChaos, new Ah1WData() },
				{ Skin.Ah64Individuality, new Ah64Data() },
				{ Skin.Ah64Camouflage, new Ah64Data() },
				{ Skin.Ah64Chaos, new Ah64Data() },
				{ Skin.As332Individuality, new As332Data() },
				{ Skin.As332Camouflage, new As332Data() },
				{ Skin.As332Chaos, new As332Data() },
				{ Skin.At99Chaos, new At99Data() },
				{ Skin.At99Individuality, new At99Data() },
				{ Skin.At99Camouflage, new At99Data() },
				{ Skin.Ka50Individuality, new Ka50Data() },
				{ Skin.Ka50Camouflage, new Ka50Data() },
				{ Skin.Ka50Chaos, new Ka50Data() },
				{ Skin.Ka52Individuality, new Ka52Data() },
				{ Skin.Ka52Camouflage, new Ka52Data() },
				{ Skin.Ka52Chaos, new Ka52Data() },
				{ Skin.Ka58Individuality, new Ka58Data() },
				{ Skin.Ka58Camouflage, new Ka58Data() },
				{ Skin.Ka58Chaos, new Ka58Data() },
				{ Skin.Md500Individuality, new Md500Data() },
				{ Skin.Md500Camouflage, new Md500Data() },
				{ Skin.Md500Chaos, new Md500Data() },
				{ Skin.Mi24Camouflage, new Mi24Data() },
				{ Skin.Mi24Individuality, new Mi24Data() },
				{ Skin.Mi24Chaos, new Mi24Data() },
				{ Skin.Mi28Camouflage, new Mi28Data() },
				{ Skin.Mi28Individuality, new Mi28Data() },
				{ Skin.Mi28Chaos, new Mi28Data() },
				{ Skin.Mi8Camouflage, new Mi8Data() },
				{ Skin.Mi8Individuality, new Mi8Data() },
				{ Skin.Mi8Chaos, new Mi8Data() },
				{ Skin.Pah2Camouflage, new Pah2Data() },
				{ Skin.Pah2Individuality, new Pah2Data() },
				{ Skin.Pah2Chaos, new Pah2Data() },
				{ Skin.Rah66Individuality, new Rah66Data() },
				{ Skin.Rah66Camouflage, new Rah66Data() },
				{ Skin.Rah66Chaos, new Rah66Data() },
				{ Skin.Rah66Dargon, new Rah66Data() },
				{ Skin.Rah66Knight, new Rah66Data() },
				{ Skin.Uh1Camouflage, new Uh1Data() },
				{ Skin.Uh1Individuality, new Uh1Data() },
				{ Skin.Uh1Chaos, new Uh1Data() },
				{ Skin.Uh60Camouflage, new Uh60Data() },
				{ Skin.Uh60Individuality, new Uh60Data() },
				{ Skin.Uh60Chaos, new Uh60Data() },
				{ Skin.X2Camouflage, new X2Data() },
				{ Skin.X2Chaos, new X2Data() },
				{ Skin.X2Individuality, new X2Data() },
				{ Skin.Ch14Camouflage, new Ch14Data() },
				{ Skin.Ch14Individuality, new Ch14Data() },
				{ Skin.Ch14Chaos, new Ch14Data() },
				{ Skin.W3ACamouflage, new W3AData() },
				{ Skin.W3AIndividuality, new W3AData() },
				{ Skin.W3AChaos, new W3AData() },
				{ Skin.LynxCamouflage, new LynxData() },
				{ Skin.LynxIndividuality, new LynxData() },
				{ Skin.LynxChaos, new LynxData() },
				{ Skin.Csh2Camouflage, new Csh2Data() },
				{ Skin.Csh2Individuality, new Csh2Data() },
				{ Skin.Csh2Chaos, new Csh2Data() },
				{ Skin.Ka85Camouflage, new Ka85Data() },
				{ Skin.Ka85Individuality, new Ka85Data() },
				{ Skin.Ka85Chaos, new Ka85Data() },
				{ Skin.Ah1WGhost, new Ah1WData() },
				{ Skin.Ah64Ghost, new Ah64Data() },
				{ Skin.As332Ghost, new As332Data() },
				{ Skin.At99Ghost, new At99Data() },
				{ Skin.Ka50Ghost, new Ka50Data() },
				{ Skin.Ka52Ghost, new Ka52Data() },
				{ Skin.Ka58Ghost, new Ka58Data() },
				{ Skin.Md500Ghost, new Md500Data() },
				{ Skin.Mi24Ghost, new Mi24Data() },
				{ Skin.Mi28Ghost, new Mi28Data() },
				{ Skin.Mi8Ghost, new Mi8Data() },
				{ Skin.Pah2Ghost, new Pah2Data() },
				{ Skin.Rah66Ghost, new Rah66Data() },
				{ Skin.Uh1Ghost, new Uh1Data() },
				{ Skin.Uh60Ghost, new Uh60Data() },
				{ Skin.X2Ghost, new X2Data() },
				{ Skin.Ch14Ghost, new Ch14Data() },
				{ Skin.W3AGhost, new W3AData() },
				{ Skin.LynxGhost, new LynxData() },
				{ Skin.Csh2Ghost, new Csh2Data() },
				{ Skin.Ka85Ghost, new Ka85Data() }
			};

		/// <summary>
		/// True only while the local clock lies strictly inside a fixed window. It is read on every
		/// call to GetDefaultSkinTexturePath, so stock skins switch to the ghost texture and back
		/// with no restart or cached state.
		/// </summary>
		public static bool UseGhostlyStyleByPromo
		{
			get
			{
				// Uses local time, so the window opens and closes at different instants in
				// different time zones.
				var now = DateTime.Now;
				return (now < new DateTime(2013, 11, 3, 23, 59, 59)) &&
				       (now > new DateTime(2013, 10, 30));
			}
		}

		/// <summary>
		/// Runs the affordability check here and leaves the purchase itself to the helicopter
		/// profile object. Any gold deduction is up to that call, since nothing in this method
		/// changes Gold.
		/// </summary>
		public static void BuySkin(this Skin skinToBuy)
		{
			// The price is computed once and reused for both the check and the message, so the
			// amount shown matches the amount tested.
			var price = GetPriceForSkin(skinToBuy);
			// Uses >=, so a pilot with exactly the price in gold can buy. A stock skin prices at 0
			// and always passes this check.
			if (Profile.Pilot.Gold >= price)
			{
				Profile.Pilot.Helicopter.BuySkin(skinToBuy);
			}
			else
			{
				// On failure, the computed price is passed along for display, and nothing is
				// bought.
				Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(true, price);
			}
		}

		/// <summary>
		/// Maps a category to its menu icon by looking up a fixed resource path in the main menu
		/// texture dictionary. The lookup needs GuiMenuManager.Instance to exist and the key to be
		/// loaded.
		/// </summary>
		public static Texture GetIconForSkinType(this SkinType skinType)
		{
			switch (skinType)
			{
				case SkinType.Stock:
					return GuiMenuManager.Instance.MainMenuTextures[
						"GUI/Textures/Menu3/MenuSkinStock"];
				case SkinType.Camouflage:
					return GuiMenuManager.Instance.MainMenuTextures[
						"GUI/Textures/Menu3/MenuSkinCamouflage"];
				case SkinType.Individuality:
					return GuiMenuManager.Instance.MainMenuTextures[
						"GUI/Textures/Menu3/MenuSkinIndividuality"];
				case SkinType.Chaos:
					return GuiMenuManager.Instance.MainMenuTextures[
						"GUI/Textures/Menu3/MenuSkinChaos"];
                case SkinType.Special:
					return GuiMenuManager.Instance.MainMenuTextures[
						"GUI/Textures/Menu3/MenuSkinCustom"];
                case SkinType.Ghost:
					return GuiMenuManager.Instance.MainMenuTextures[
						"GUI/Textures/Menu3/MenuSkinHello"];
			}

			// Reached only for a SkinType value not handled above, so each new category needs an
			// icon case here.
			throw new ArgumentOutOfRangeException("no icon for skinType " + skinType);
		}

		/// <summary>
		/// Gives each category a fixed number that counts down from Stock at 6 to Special at 1, one
		/// per category with none repeated. A caller that orders by this value sees Stock highest
		/// and Special lowest.
		/// </summary>
		public static int GetIndexForSkinType(this SkinType skinType)
		{
			switch (skinType)
			{
				case SkinType.Stock:
					return 6;
				case SkinType.Camouflage:
					return 5;
				case SkinType.Individuality:
					return 4;
				case SkinType.Chaos:
					return 3;
				case SkinType.Ghost:
					return 2;
				case SkinType.Special:
					return 1;
			}

			// As with icons and names, any category without a case fails loudly here rather than
			// defaulting.
			throw new ArgumentOutOfRangeException("no index for skinType " + skinType);
		}

		/// <summary>
		/// Returns the display label for a category, fixed text that does not depend on the current
		/// language.
		/// </summary>
		public static string GetNameForSkinType(this SkinType skinType)
		{
			switch (skinType)
			{
				case SkinType.Stock:
					return "Stock";
				case SkinType.Camouflage:
					return "Camouflage";
				case SkinType.Individuality:
					return "Individualitу";
				case SkinType.Chaos:
					return "CHAOS STYLE";
				case SkinType.Special:
					return "SPECIAL";
				case SkinType.Ghost:
					return "HELL-O";
			}

			throw new ArgumentOutOfRangeException("no name for skinType " + skinType);
		}

		/// <summary>
		/// Builds the skins a model can choose from. It starts with one stock skin, adds the
		/// model's Camouflage, Individuality and Chaos variants, and adds Ghost only if the pilot
		/// already owns it, so Ghost is never offered for first purchase here. Model types with no
		/// case, such as Undefined, get a list holding only the stock entry.
		/// </summary>
		public static List<Skin> GetPossibleSkinList(
			HelicopterModelType helicopterModelType,
			bool isHelicopterBoughtInStore = false)
		{
			// Exactly one stock entry is added, and the flag picks which: a helicopter bought in
			// the store gets DefaultStore, any other gets Default. The two resolve to the same
			// texture path but to different material paths below.
			var possibleSkin = isHelicopterBoughtInStore ? new List<Skin>{Skin.DefaultStore} : new List<Skin> {Skin.Default};

			switch (helicopterModelType)
			{
				case HelicopterModelType.Ah1W:
					possibleSkin.Add(Skin.Ah1WCamouflage);
					possibleSkin.Add(Skin.Ah1WIndividuality);
					possibleSkin.Add(Skin.Ah1WChaos);
					// Ownership is read from the current pilot profile, so the same model can
					// yield a list of four or five depending on who is logged in.
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.Ah1WGhost))
					{
						possibleSkin.Add(Skin.Ah1WGhost);
					}

					break;
				case HelicopterModelType.As332:
					possibleSkin.Add(Skin.As332Camouflage);
					possibleSkin.Add(Skin.As332Individuality);
					possibleSkin.Add(Skin.As332Chaos);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.As332Ghost))
					{
						possibleSkin.Add(Skin.As332Ghost);
					}

					break;
				case HelicopterModelType.Ah64:
					possibleSkin.Add(Skin.Ah64Camouflage);
					possibleSkin.Add(Skin.Ah64Individuality);
					possibleSkin.Add(Skin.Ah64Chaos);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.Ah64Ghost))
					{
						possibleSkin.Add(Skin.Ah64Ghost);
					}

					break;
				case HelicopterModelType.Ka50:
					possibleSkin.Add(Skin.Ka50Individuality);
					possibleSkin.Add(Skin.Ka50Camouflage);
					possibleSkin.Add(Skin.Ka50Chaos);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.Ka50Ghost))
					{
						possibleSkin.Add(Skin.Ka50Ghost);
					}

					break;
				case HelicopterModelType.X2:
					possibleSkin.Add(Skin.X2Chaos);
					possibleSkin.Add(Skin.X2Camouflage);
					possibleSkin.Add(Skin.X2Individuality);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.X2Ghost))
					{
						possibleSkin.Add(Skin.X2Ghost);
					}

					break;
				case HelicopterModelType.Uh60:
					possibleSkin.Add(Skin.Uh60Individuality);
					possibleSkin.Add(Skin.Uh60Camouflage);
					possibleSkin.Add(Skin.Uh60Chaos);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.Uh60Ghost))
					{
						possibleSkin.Add(Skin.Uh60Ghost);
					}
					break;
				case HelicopterModelType.Rah66:
					possibleSkin.Add(Skin.Rah66Individuality);
					possibleSkin.Add(Skin.Rah66Camouflage);
					possibleSkin.Add(Skin.Rah66Chaos);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.Rah66Ghost))
					{
						possibleSkin.Add(Skin.Rah66Ghost);
					}
					// Only the Rah66 may add the profile's custom skin, and that skin is added
					// as-is without being checked against the table or GetSkinType.
					if (Profile.Pilot.Helicopter.IsAvalibleCustomSkin)
					{
						possibleSkin.Add(Profile.Pilot.Helicopter.CustomSkin);
					}

					break;
				// This variant reuses the Rah66 paid skins but never adds the Ghost or custom
				// skins.
				case HelicopterModelType.Rah66Shambi:
					possibleSkin.Add(Skin.Rah66Individuality);
					possibleSkin.Add(Skin.Rah66Camouflage);
					possibleSkin.Add(Skin.Rah66Chaos);
					
					break;
				case HelicopterModelType.Ka58:
					possibleSkin.Add(Skin.Ka58Individuality);
					possibleSkin.Add(Skin.Ka58Camouflage);
					possibleSkin.Add(Skin.Ka58Chaos);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.Ka58Ghost))
					{
						possibleSkin.Add(Skin.Ka58Ghost);
					}

					break;
				case HelicopterModelType.At99:
					possibleSkin.Add(Skin.At99Chaos);
					possibleSkin.Add(Skin.At99Individuality);
					possibleSkin.Add(Skin.At99Camouflage);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.At99Ghost))
					{
						possibleSkin.Add(Skin.At99Ghost);
					}

					break;
				case HelicopterModelType.Ka52:
					possibleSkin.Add(Skin.Ka52Camouflage);
					possibleSkin.Add(Skin.Ka52Individuality);
					possibleSkin.Add(Skin.Ka52Chaos);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.Ka52Ghost))
					{
						possibleSkin.Add(Skin.Ka52Ghost);
					}

					break;
				case HelicopterModelType.Md500:
					possibleSkin.Add(Skin.Md500Camouflage);
					possibleSkin.Add(Skin.Md500Individuality);
					possibleSkin.Add(Skin.Md500Chaos);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.Md500Ghost))
					{
						possibleSkin.Add(Skin.Md500Ghost);
					}

					break;
				case HelicopterModelType.Mi24:
					possibleSkin.Add(Skin.Mi24Camouflage);
					possibleSkin.Add(Skin.Mi24Individuality);
					possibleSkin.Add(Skin.Mi24Chaos);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.Mi24Ghost))
					{
						possibleSkin.Add(Skin.Mi24Ghost);
					}

					break;
				case HelicopterModelType.Mi28:
					possibleSkin.Add(Skin.Mi28Camouflage);
					possibleSkin.Add(Skin.Mi28Individuality);
					possibleSkin.Add(Skin.Mi28Chaos);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.Mi28Ghost))
					{
						possibleSkin.Add(Skin.Mi28Ghost);
					}

					break;
				case HelicopterModelType.Mi8:
					possibleSkin.Add(Skin.Mi8Camouflage);
					possibleSkin.Add(Skin.Mi8Individuality);
					possibleSkin.Add(Skin.Mi8Chaos);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.Mi8Ghost))
					{
						possibleSkin.Add(Skin.Mi8Ghost);
					}

					break;
				case HelicopterModelType.Pah2:
					possibleSkin.Add(Skin.Pah2Individuality);
					possibleSkin.Add(Skin.Pah2Camouflage);
					possibleSkin.Add(Skin.Pah2Chaos);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.Pah2Ghost))
					{
						possibleSkin.Add(Skin.Pah2Ghost);
					}

					break;
				case HelicopterModelType.Uh1:
					possibleSkin.Add(Skin.Uh1Camouflage);
					possibleSkin.Add(Skin.Uh1Individuality);
					possibleSkin.Add(Skin.Uh1Chaos);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.Uh1Ghost))
					{
						possibleSkin.Add(Skin.Uh1Ghost);
					}

					break;
                case HelicopterModelType.Ch14:
					possibleSkin.Add(Skin.Ch14Camouflage);
					possibleSkin.Add(Skin.Ch14Individuality);
					possibleSkin.Add(Skin.Ch14Chaos);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.Ch14Ghost))
					{
						possibleSkin.Add(Skin.Ch14Ghost);
					}

					break;
                case HelicopterModelType.W3A:
					possibleSkin.Add(Skin.W3ACamouflage);
					possibleSkin.Add(Skin.W3AIndividuality);
					possibleSkin.Add(Skin.W3AChaos);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.W3AGhost))
					{
						possibleSkin.Add(Skin.W3AGhost);
					}

					break;
                case HelicopterModelType.Lynx:
					possibleSkin.Add(Skin.LynxCamouflage);
					possibleSkin.Add(Skin.LynxIndividuality);
					possibleSkin.Add(Skin.LynxChaos);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.LynxGhost))
					{
						possibleSkin.Add(Skin.LynxGhost);
					}

					break;
                case HelicopterModelType.Csh2:
					possibleSkin.Add(Skin.Csh2Camouflage);
					possibleSkin.Add(Skin.Csh2Individuality);
					possibleSkin.Add(Skin.Csh2Chaos);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.Csh2Ghost))
					{
						possibleSkin.Add(Skin.Csh2Ghost);
					}

					break;
                case HelicopterModelType.Ka85:
					possibleSkin.Add(Skin.Ka85Camouflage);
					possibleSkin.Add(Skin.Ka85Individuality);
					possibleSkin.Add(Skin.Ka85Chaos);
					if (Profile.Pilot.Helicopter.Skins.Contains(Skin.Ka85Ghost))
					{
						possibleSkin.Add(Skin.Ka85Ghost);
					}

					break;
			}

			// Variant order differs between models (Ka50 lists Individuality first, X2 lists Chaos
			// first), so callers that index into this list get a model-specific order.
			return possibleSkin;
		}

		/// <summary>
		/// The model a skin is painted for, from the same table as the prices; the stock skins belong
		/// to every model and give Undefined.
		/// </summary>
		public static HelicopterModelType GetHelicopterModelTypeBySkin(this Skin skin)
		{
			HelicopterModelTypeDataBase skinInfo;
			return HelicopterSkins.TryGetValue(skin, out skinInfo) ? skinInfo.HelicopterModelType : HelicopterModelType.Undefined;
		}

		/// <summary>
		/// The price is the model's CostInGold divided by the category: Camouflage a quarter,
		/// Individuality and Ghost a half, Chaos in full. Special skins have no case, so they also
		/// cost the full amount. With a cost of 1000, Camouflage is 250 and Ghost is 500. Integer
		/// division truncates, so a cost of 1003 gives 250 for Camouflage and 501 for
		/// Individuality.
		/// </summary>
		public static int GetPriceForSkin(this Skin skin)
		{
			HelicopterModelTypeDataBase skinInfo;
			// Starts at 0 so that skins missing from the table, including both stock skins, come
			// out free instead of throwing.
			var priceForSkin = 0;
			if (HelicopterSkins.TryGetValue(skin, out skinInfo))
			{
				priceForSkin = skinInfo.CostInGold;
				// GetSkinType throws for a skin it does not know, but it is reached only for skins
				// already found in the table, which all have a category.
				switch (GetSkinType(skin))
				{
					case SkinType.Camouflage:
						priceForSkin /= 4;
						break;
					case SkinType.Individuality:
						priceForSkin /= 2;
						break;
					case SkinType.Chaos:
						// Division by 1 leaves Chaos at full model cost. The case is kept explicit
						// alongside the other categories.
						priceForSkin /= 1;
						break;
					case SkinType.Ghost:
						priceForSkin /= 2;
						break;
				}
			}

			return priceForSkin;
		}

		/// <summary>
		/// Resolves the resource path of a skin's texture. Only the two stock skins use the model
		/// argument, delegating to the per-model default. Every other skin names one fixed asset.
		/// Paid variants follow the pattern Skin&lt;model&gt;_1 for Camouflage, _2 for
		/// Individuality, _3 for Chaos and _4 for Ghost.
		/// </summary>
		public static string GetSkinTexturePath(Skin skin, HelicopterModelType helicopterModelType)
		{
			switch (skin)
			{
				// Both stock skins share one texture. They differ only in the material paths
				// returned further down.
				case Skin.DefaultStore:
				case Skin.Default:
					return GetDefaultSkinTexturePath(helicopterModelType);

				case Skin.Ah1WCamouflage:
					return "Objects/Helicopters/Skins/SkinAh1W_1";
				case Skin.Ah1WIndividuality:
					return "Objects/Helicopters/Skins/SkinAh1W_2";
				case Skin.Ah1WChaos:
					return "Objects/Helicopters/Skins/SkinAh1W_3";

				case Skin.As332Individuality:
					return "Objects/Helicopters/Skins/SkinAs332_2";
				case Skin.As332Camouflage:
					return "Objects/Helicopters/Skins/SkinAs332_1";
				case Skin.As332Chaos:
					return "Objects/Helicopters/Skins/SkinAs332_3";

				case Skin.Ah64Camouflage:
					return "Objects/Helicopters/Skins/SkinAh64_1";
				case Skin.Ah64Individuality:
					return "Objects/Helicopters/Skins/SkinAh64_2";
				case Skin.Ah64Chaos:
					return "Objects/Helicopters/Skins/SkinAh64_3";

				case Skin.Ka50Individuality:
					return "Objects/Helicopters/Skins/SkinKa50_2";
				case Skin.Ka50Chaos:
					return "Objects/Helicopters/Skins/SkinKa50_3";
				case Skin.Ka50Camouflage:
					return "Objects/Helicopters/Skins/SkinKa50_1";

				case Skin.X2Individuality:
					return "Objects/Helicopters/Skins/SkinX2_2";
				case Skin.X2Camouflage:
					return "Objects/Helicopters/Skins/SkinX2_1";
				case Skin.X2Chaos:
					return "Objects/Helicopters/Skins/SkinX2_3";

				case Skin.Uh60Camouflage:
					return "Objects/Helicopters/Skins/SkinUh60_1";
				case Skin.Uh60Individuality:
					return "Objects/Helicopters/Skins/SkinUh60_2";
				case Skin.Uh60Chaos:
					return "Objects/Helicopters/Skins/SkinUh60_3";

				case Skin.Rah66Individuality:
					return "Objects/Helicopters/Skins/SkinRah66_2";
				case Skin.Rah66Camouflage:
					return "Objects/Helicopters/Skins/SkinRah66_1";
				case Skin.Rah66Chaos:
					return "Objects/Helicopters/Skins/SkinRah66_3";
				// The two Special skins load from the Textures folder rather than Skins, unlike
				// every other non-stock skin here.
				case Skin.Rah66Knight:
					return "Objects/Helicopters/Textures/SkinRah66_Knight";
				case Skin.Rah66Dargon:
					return "Objects/Helicopters/Textures/SkinRah66_Dragon";

				case Skin.Ka58Camouflage:
					return "Objects/Helicopters/Skins/SkinKa58_1";
				case Skin.Ka58Individuality:
					return "Objects/Helicopters/Skins/SkinKa58_2";
				case Skin.Ka58Chaos:
					return "Objects/Helicopters/Skins/SkinKa58_3";

				case Skin.At99Chaos:
					return "Objects/Helicopters/Skins/SkinAt99_3";
				case Skin.At99Individuality:
					return "Objects/Helicopters/Skins/SkinAt99_2";
				case Skin.At99Camouflage:
					return "Objects/Helicopters/Skins/SkinAt99_1";

				case Skin.Ka52Individuality:
					return "Objects/Helicopters/Skins/SkinKa52_2";
				case Skin.Ka52Camouflage:
					return "Objects/Helicopters/Skins/SkinKa52_1";
				case Skin.Ka52Chaos:
					return "Objects/Helicopters/Skins/SkinKa52_3";

				case Skin.Md500Individuality:
					return "Objects/Helicopters/Skins/SkinMd500_2";
				case Skin.Md500Camouflage:
					return "Objects/Helicopters/Skins/SkinMd500_1";
				case Skin.Md500Chaos:
					return "Objects/Helicopters/Skins/SkinMd500_3";

				case Skin.Mi24Camouflage:
					return "Objects/Helicopters/Skins/SkinMi24_1";
				case Skin.Mi24Individuality:
					return "Objects/Helicopters/Skins/SkinMi24_2";
				case Skin.Mi24Chaos:
					return "Objects/Helicopters/Skins/SkinMi24_3";

				case Skin.Mi28Camouflage:
					return "Objects/Helicopters/Skins/SkinMi28_1";
				case Skin.Mi28Individuality:
					return "Objects/Helicopters/Skins/SkinMi28_2";
				case Skin.Mi28Chaos:
					return "Objects/Helicopters/Skins/SkinMi28_3";

				case Skin.Mi8Camouflage:
					return "Objects/Helicopters/Skins/SkinMi8_1";
				case Skin.Mi8Individuality:
					return "Objects/Helicopters/Skins/SkinMi8_2";
				case Skin.Mi8Chaos:
					return "Objects/Helicopters/Skins/SkinMi8_3";

				case Skin.Pah2Individuality:
					return "Objects/Helicopters/Skins/SkinPah2_2";
				case Skin.Pah2Camouflage:
					return "Objects/Helicopters/Skins/SkinPah2_1";
				case Skin.Pah2Chaos:
					return "Objects/Helicopters/Skins/SkinPah2_3";

				case Skin.Uh1Camouflage:
					return "Objects/Helicopters/Skins/SkinUh1_1";
				case Skin.Uh1Individuality:
					return "Objects/Helicopters/Skins/SkinUh1_2";
				case Skin.Uh1Chaos:
					return "Objects/Helicopters/Skins/SkinUh1_3";

				case Skin.Ch14Camouflage:
					return "Objects/Helicopters/Skins/SkinCh14_1";
				case Skin.Ch14Individuality:
					return "Objects/Helicopters/Skins/SkinCh14_2";
				case Skin.Ch14Chaos:
					return "Objects/Helicopters/Skins/SkinCh14_3";

				case Skin.W3ACamouflage:
					return "Objects/Helicopters/Skins/SkinW3a_1";
				case Skin.W3AIndividuality:
					return "Objects/Helicopters/Skins/SkinW3a_2";
				case Skin.W3AChaos:
					return "Objects/Helicopters/Skins/SkinW3a_3";

				case Skin.LynxCamouflage:
					// The Lynx paid variants are stored under Westland asset names, and Csh2 under
					// CSH, so the enum name cannot be used to build these paths.
					return "Objects/Helicopters/Skins/SkinWestland_1";
				case Skin.LynxIndividuality:
					return "Objects/Helicopters/Skins/SkinWestland_2";
				case Skin.LynxChaos:
					return "Objects/Helicopters/Skins/SkinWestland_3";

				case Skin.Csh2Camouflage:
					return "Objects/Helicopters/Skins/SkinCSH_1";
				case Skin.Csh2Individuality:
					return "Objects/Helicopters/Skins/SkinCSH_2";
				case Skin.Csh2Chaos:
					return "Objects/Helicopters/Skins/SkinCSH_3";

				case Skin.Ka85Camouflage:
					return "Objects/Helicopters/Skins/SkinKa85_1";
				case Skin.Ka85Individuality:
					return "Objects/Helicopters/Skins/SkinKa85_2";
				case Skin.Ka85Chaos:
					return "Objects/Helicopters/Skins/SkinKa85_3";

				case Skin.Ah1WGhost:
					return "Objects/Helicopters/Skins/SkinAh1W_4";
				case Skin.As332Ghost:
					return "Objects/Helicopters/Skins/SkinAs332_4";
				case Skin.Ah64Ghost:
					return "Objects/Helicopters/Skins/SkinAh64_4";
				case Skin.Ka50Ghost:
					return "Objects/Helicopters/Skins/SkinKa50_4";
				case Skin.X2Ghost:
					return "Objects/Helicopters/Skins/SkinX2_4";
				case Skin.Uh60Ghost:
					return "Objects/Helicopters/Skins/SkinUh60_4";
				case Skin.Rah66Ghost:
					return "Objects/Helicopters/Skins/SkinRah66_4";
				case Skin.Ka58Ghost:
					return "Objects/Helicopters/Skins/SkinKa58_4";
				case Skin.At99Ghost:
					return "Objects/Helicopters/Skins/SkinAt99_4";
				case Skin.Ka52Ghost:
					return "Objects/Helicopters/Skins/SkinKa52_4";
				case Skin.Md500Ghost:
					return "Objects/Helicopters/Skins/SkinMd500_4";
				case Skin.Mi24Ghost:
					return "Objects/Helicopters/Skins/SkinMi24_4";
				case Skin.Mi28Ghost:
					return "Objects/Helicopters/Skins/SkinMi28_4";
				case Skin.Mi8Ghost:
					return "Objects/Helicopters/Skins/SkinMi8_4";
				case Skin.Pah2Ghost:
					return "Objects/Helicopters/Skins/SkinPah2_4";
				case Skin.Uh1Ghost:
					return "Objects/Helicopters/Skins/SkinUh1_4";
				case Skin.Ch14Ghost:
					return "Objects/Helicopters/Skins/SkinCh14_4";
				case Skin.W3AGhost:
					return "Objects/Helicopters/Skins/SkinW3a_4";
				case Skin.LynxGhost:
					return "Objects/Helicopters/Skins/SkinLynx_4";
				case Skin.Csh2Ghost:
					return "Objects/Helicopters/Skins/SkinCsh2_4";
				case Skin.Ka85Ghost:
					return "Objects/Helicopters/Skins/SkinKa85_4";
			}

			// A skin with no case here, such as a custom skin not listed, throws, so callers must
			// only pass skins this switch covers.
			throw new ArgumentOutOfRangeException("no texture for skin " + skin);
		}

		/// <summary>
		/// Classifies a skin by listing every member of each category explicitly, with no pattern
		/// on names. A new skin must be added to the right group, or this throws, and
		/// GetPriceForSkin will then throw for it if it is also in the table.
		/// </summary>
		public static SkinType GetSkinType(this Skin skin)
		{
			switch (skin)
			{
				case Skin.DefaultStore:
				case Skin.Default:
					return SkinType.Stock;

				case Skin.Ah1WCamouflage:
				case Skin.Ah64Camouflage:
				case Skin.As332Camouflage:
				case Skin.Ka50Camouflage:
				case Skin.Md500Camouflage:
				case Skin.Mi24Camouflage:
				case Skin.Mi28Camouflage:
				case Skin.Mi8Camouflage:
				case Skin.Pah2Camouflage:
				case Skin.Rah66Camouflage:
				case Skin.Uh1Camouflage:
				case Skin.Uh60Camouflage:
				case Skin.X2Camouflage:
				case Skin.Ka58Camouflage:
				case Skin.At99Camouflage:
				case Skin.Ka52Camouflage:
				case Skin.Ch14Camouflage:
				case Skin.W3ACamouflage:
				case Skin.LynxCamouflage:
				case Skin.Csh2Camouflage:
				case Skin.Ka85Camouflage:
					return SkinType.Camouflage;

				case Skin.Ah1WIndividuality:
				case Skin.Ah64Individuality:
				case Skin.As332Individuality:
				case Skin.Ka50Individuality:
				case Skin.Md500Individuality:
				case Skin.Mi24Individuality:
				case Skin.Mi28Individuality:
				case Skin.Mi8Individuality:
				case Skin.Pah2Individuality:
				case Skin.Rah66Individuality:
				case Skin.Uh1Individuality:
				case Skin.Uh60Individuality:
				case Skin.X2Individuality:
				case Skin.Ka58Individuality:
				case Skin.At99Individuality:
				case Skin.Ka52Individuality:
				case Skin.Ch14Individuality:
				case Skin.W3AIndividuality:
				case Skin.LynxIndividuality:
				case Skin.Csh2Individuality:
				case Skin.Ka85Individuality:
					return SkinType.Individuality;

				case Skin.Ah1WChaos:
				case Skin.Ah64Chaos:
				case Skin.As332Chaos:
				case Skin.At99Chaos:
				case Skin.Ka50Chaos:
				case Skin.Ka52Chaos:
				case Skin.Ka58Chaos:
				case Skin.Md500Chaos:
				case Skin.Mi24Chaos:
				case Skin.Mi28Chaos:
				case Skin.Mi8Chaos:
				case Skin.Pah2Chaos:
				case Skin.Rah66Chaos:
				case Skin.Uh1Chaos:
				case Skin.Uh60Chaos:
				case Skin.X2Chaos:
				case Skin.Ch14Chaos:
				case Skin.W3AChaos:
				case Skin.LynxChaos:
				case Skin.Csh2Chaos:
				case Skin.Ka85Chaos:
					return SkinType.Chaos;

				// Only these two skins are Special. They are priced at full model cost because
				// GetPriceForSkin has no Special case.
				case Skin.Rah66Dargon:
				case Skin.Rah66Knight:
					return SkinType.Special;
				case Skin.Ah1WGhost:
				case Skin.As332Ghost:
				case Skin.Ah64Ghost:
				case Skin.Ka50Ghost:
				case Skin.X2Ghost:
				case Skin.Uh60Ghost:
				case Skin.Rah66Ghost:
				case Skin.Ka58Ghost:
				case Skin.At99Ghost:
				case Skin.Ka52Ghost:
				case Skin.Md500Ghost:
				case Skin.Mi24Ghost:
				case Skin.Mi28Ghost:
				case Skin.Mi8Ghost:
				case Skin.Pah2Ghost:
				case Skin.Uh1Ghost:
				case Skin.Ch14Ghost:
				case Skin.W3AGhost:
				case Skin.LynxGhost:
				case Skin.Csh2Ghost:
				case Skin.Ka85Ghost:
					return SkinType.Ghost;
			}

			// Any skin not listed in a group, including custom ones, ends here with an exception.
			throw new ArgumentOutOfRangeException("no SkinType for skin " + skin);
		}

		/// <summary>
		/// Stock skins count as owned for every pilot. Any other skin is owned only if the current
		/// profile's skin collection contains it.
		/// </summary>
		public static bool HasPilotSkin(this Skin skin)
		{
			return skin == Skin.Default || skin == Skin.DefaultStore || Profile.Pilot.Helicopter.Skins.Contains(skin);
		}

		/// <summary>
		/// Picks a material asset just for the Ka85. Chaos, Individuality and Camouflage each have
		/// their own material, and Default and every other skin, DefaultStore included, fall back
		/// to the default KA-85 material. The numbered material names do not follow the _1/_2/_3
		/// order used for texture files above.
		/// </summary>
		public static string GetPathForKa85Material(Skin skin)
		{
			const string defaultMaterialPath = "Objects/Helicopters/Models/Materials/KA-85_skin";

			switch (skin)
			{
				case Skin.Default:
					return defaultMaterialPath;
				case Skin.Ka85Chaos:
					return "Objects/Helicopters/Prefabs/Materials/ka85skin1material";
				case Skin.Ka85Individuality:
					return "Objects/Helicopters/Prefabs/Materials/ka85skin2material";
				case Skin.Ka85Camouflage:
					return "Objects/Helicopters/Prefabs/Materials/ka85skin3material";
				// The default branch means this never throws, unlike the texture and category
				// lookups.
				default:
					return defaultMaterialPath;
			}
		}

		/// <summary>
		/// Material path for helicopters with the Default skin; it pairs with the DefaultStore path
		/// below.
		/// </summary>
		public static string GetDefaultMaterialPath()
		{
			return "Objects/Helicopters/Prefabs/Materials/default heli mat";
		}

		public static string GetDefaultStoreMaterialPath()
		{
			return "Objects/Helicopters/Prefabs/Materials/default store heli mat";
		}

		/// <summary>
		/// Default texture path for a model. During the promo window it returns the ghost-style
		/// path built from the enum name; for example Ka50 gives
		/// Objects/Helicopters/Skins/SkinKa50_4, the same path the Ka50Ghost skin uses. Outside the
		/// window it returns a fixed per-model asset.
		/// </summary>
		private static string GetDefaultSkinTexturePath(HelicopterModelType helicopterModelType)
		{
			// Checked before the switch, so during the promo window any model type gets a path,
			// even one with no case below, and nothing throws.
			if (UseGhostlyStyleByPromo)
			{
				// Formats the enum name into the path, so the result depends on the exact casing
				// and spelling of the HelicopterModelType member.
				return string.Format("Objects/Helicopters/Skins/Skin{0}_4", helicopterModelType);
			}

			switch (helicopterModelType)
			{
				case HelicopterModelType.Ka52:
					return "Objects/Helicopters/Textures/ka 52 map";
				case HelicopterModelType.Ka58:
					return "Objects/Helicopters/Textures/ka-58 map";
				case HelicopterModelType.Ka85:
					return "Objects/Helicopters/Textures/KA-85";
				case HelicopterModelType.Mi24:
					return "Objects/Helicopters/Textures/mi-24 map";
				case HelicopterModelType.Mi28:
					return "Objects/Helicopters/Textures/Mi28_difus";
				case HelicopterModelType.Ah64:
					return "Objects/Helicopters/Textures/apache map";
				case HelicopterModelType.Uh1:
					return "Objects/Helicopters/Textures/uh-1map";
				case HelicopterModelType.Rah66:
					return "Objects/Helicopters/Textures/comanch map";
				case HelicopterModelType.Rah66Shambi:
					// This variant uses a Skins-folder asset as its default rather than a
					// Textures-folder map.
					return "Objects/Helicopters/Skins/SkinRah66_Shambi";
				case HelicopterModelType.As332:
					return "Objects/Helicopters/Textures/AS-332";
				case HelicopterModelType.Pah2:
					return "Objects/Helicopters/Textures/PAH-2";
				case HelicopterModelType.Ah1W:
					return "Objects/Helicopters/Textures/AH-1W ";
				case HelicopterModelType.Mi8:
					return "Objects/Helicopters/Textures/mi8";
				case HelicopterModelType.Md500:
					return "Objects/Helicopters/Textures/md 500 map";
				case HelicopterModelType.Ka50:
					return "Objects/Helicopters/Textures/Ka50-grey";
				case HelicopterModelType.Uh60:
					return "Objects/Helicopters/Textures/uh-60 map";
				case HelicopterModelType.At99:
					return "Objects/Helicopters/Textures/AT_map";
				case HelicopterModelType.X2:
					return "Objects/Helicopters/Textures/Rider_map";
				case HelicopterModelType.Ch14:
					return "Objects/Helicopters/Textures/CH-14 Aguilucho";
				case HelicopterModelType.W3A:
					return "Objects/Helicopters/Textures/W3a map";
				case HelicopterModelType.Lynx:
					return "Objects/Helicopters/Textures/Westland map";
				case HelicopterModelType.Csh2:
					return "Objects/Helicopters/Textures/CSH map";            
				// Z10 is the one model whose default texture lies outside the Helicopters folders.
				case HelicopterModelType.Z10:
					return "Models/Parashute/Boxes_dif";
			}

			// Outside the promo window, a model type with no case here (Undefined, for instance)
			// throws. The stock skin paths of GetSkinTexturePath depend on this switch covering
			// every model that can be shown.
			throw new ArgumentOutOfRangeException("no default skin path for " + helicopterModelType);
		}
	}
}
