/*
 * Maps player ranks and helicopter models to the game's progression numbers: the experience needed
 * for each rank, a gold amount per rank, the lowest rank that unlocks each helicopter, and
 * per-model experience and money factors. GetRankByExperience turns an experience total into a
 * rank using those thresholds. CanThatRankHaveHelicopter compares a rank with a model's unlock
 * rank, and GetNewHelicoptersForRank applies that test twice to list the models a promotion
 * unlocks. The display helpers turn a rank into a label for the profile language or a texture from
 * the shared texture cache. The class is static and keeps no state of its own.
 */
using System.Linq;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Localization;
using UnityEngine;

public static class RankHelper
{
    /// <summary>
    /// This is the top rank for normal promotion: GetNextRank and GetRankByExperience both stop at
    /// Marshal, which matches this value.
    /// </summary>
    public static Rank MaxRank
    {
        get { return Rank.Marshal; }
    }

    /// <summary>
    /// These rank gates are fixed constants. Rank comparisons in this class use &gt;=, so a rank
    /// meets a gate when it is that rank or any later enum value.
    /// </summary>
    public static Rank MinRankForCreatingPersonalServers
    {
        get
        {
            return Rank.Captain;
        }
    }

    /// <summary>
    /// Recruit has the zero experience threshold, so this gate is met from the very start.
    /// </summary>
    public static Rank MinRankForUsingGameCenter
    {
        get
        {
            return Rank.Recruit;
        }
    }

    /// <summary>
    /// This relies on Rank being declared in ascending order, because it compares enum values with
    /// &gt;=. Example: Ka52 needs Major, so Captain gives false and Major or any later rank gives
    /// true. A model without a case in GetMinRankForHelicopter needs only Recruit.
    /// </summary>
    public static bool CanThatRankHaveHelicopter(Rank rank, HelicopterModelType helicopterModelType)
    {
        return rank >= GetMinRankForHelicopter(helicopterModelType);
    }
    
    /// <summary>
    /// Each case is written as 1.0f times a factor, so the result is just that factor: Mi24 gives
    /// 1.33 and Ka85 gives 3.5, the largest. Md500, Uh1, Z10 and any unlisted model get 1.0, the
    /// lowest value here.
    /// </summary>
    public static float GetHelicopterExperienceMultiplier(HelicopterModelType helicopterModelType)
    {
        // The 0.0f start value is never returned, because every path through the switch, default
        // included, assigns result.
        var result = 0.0f;
        switch (helicopterModelType)
        {
            case HelicopterModelType.Mi24:
                result = 1.0f*1.33f;
                break;
            case HelicopterModelType.Ka50:
                result = 1.0f*1.725f;
                break;
            case HelicopterModelType.Mi28:
                result = 1.0f*1.83f;
                break;
            case HelicopterModelType.At99:
                result = 1.0f * 3.27f;
                break;
            case HelicopterModelType.Md500:
                result = 1.0f;
                break;
            case HelicopterModelType.Uh1:
                result = 1.0f;
                break;
            case HelicopterModelType.Uh60:
                result = 1.0f*2.2875f;
                break;
            case HelicopterModelType.Ka52:
                result = 1.0f*1.67f;
                break;
            case HelicopterModelType.Csh2:
                result = 1.0f*1.11f;
                break;
            case HelicopterModelType.W3A:
                result = 1.0f*1.05f;
                break;
            case HelicopterModelType.As332:
                result = 1.0f*1.2285f;
                break;
            case HelicopterModelType.Lynx:
                result = 1.0f*1.11f;
                break;
            case HelicopterModelType.Mi8:
                result = 1.0f*1.17f;
                break;
            case HelicopterModelType.Ch14:
                result = 1.0f*1.05f;
                break;
            case HelicopterModelType.Ah1W:
                result = 1.0f*1.463f;
                break;
            case HelicopterModelType.Pah2:
                result = 1.0f*1.5f;
                break;
            case HelicopterModelType.Ah64:
                result = 1.0f * 2.004f;
                break;
            case HelicopterModelType.Ka58:
                result = 1.0f * 2f;
                break;
            case HelicopterModelType.Rah66:
                result = 1.0f * 2.6f;
                break;
            case HelicopterModelType.Rah66Shambi:
                result = 1.0f * 2.6f;
                break;
            case HelicopterModelType.X2:
                result = 1.0f * 2.92f;
                break;
            case HelicopterModelType.Z10:
                result = 1.0f * 1.00f;
                break;
            case HelicopterModelType.Ka85:
                result = 1.0f * 3.50f;
                break;
            default:
                result = 1.0f;
                break;
        }
        return result;
    }

    /// <summary>
    /// The money factor is always twice the experience factor. For example, Mi24 gives 2 × 1.33 =
    /// 2.66 and an unlisted model gives 2 × 1.0 = 2.0.
    /// </summary>
    public static float GetHelicopterMoneyMultiplier(HelicopterModelType helicopterModelType)
    {
        return 2.0f*GetHelicopterExperienceMultiplier(helicopterModelType);
    }

    /// <summary>
    /// This is the experience total at which each rank begins. The values rise strictly from
    /// Recruit (0) to Knight (50,000,000), and GetRankByExperience depends on that order. A Rank
    /// value without a case returns the start value of 0.
    /// </summary>
    public static int GetMinExperienceForRank(Rank rank)
    {
        var result = 0;
        switch (rank)
        {
            case Rank.Recruit:
                result = 0;
                break;
            case Rank.Corporal:
                result = 35000;
                break;
            case Rank.Sergeant:
                result = 100000;
                break;
            case Rank.SecondLieutenant:
                result = 220000;
                break;
            case Rank.FirstLieutenant:
                result = 450000;
                break;
            case Rank.Captain:
                result = 1000000;
                break;
            case Rank.Major:
                result = 1700000;
                break;
            case Rank.LieutenantColonel:
                result = 2600000;
                break;
            case Rank.Colonel:
                result = 3700000;
                break;
            case Rank.BrigadierGeneral:
                result = 5000000;
                break;
            case Rank.MajorGeneral:
                result = 6500000;
                break;
            case Rank.LieutenantGeneral:
                result = 8000000;
                break;
            case Rank.Marshal:
                // At 20,000,000, Marshal is the highest threshold that GetRankByExperience tests.
                result = 20000000;
                break;
            case Rank.Knight:
                result = 50000000;
                break;
        }
        return result;
    }

    /// <summary>
    /// This is the gold amount tied to each rank. It never drops as rank rises: 0 at Recruit, 25 at
    /// Marshal and 500 at Knight. A Rank value without a case returns 0.
    /// </summary>
    public static int GetGoldRewardForRank(Rank rank)
    {
        var result = 0; 
        
        switch (rank)
        {
            case Rank.Recruit:
                result = 0;
                break;
            case Rank.Corporal:
                result = 2;
                break;
            case Rank.Sergeant:
                result = 5;
                break;
            case Rank.SecondLieutenant:
                result = 5;
                break;
            case Rank.FirstLieutenant:
                result = 5;
                break;
            case Rank.Captain:
                result = 10;
                break;
            case Rank.Major:
                result = 10;
                break;
            case Rank.LieutenantColonel:
                result = 15;
                break;
            case Rank.Colonel:
                result = 15;
                break;
            case Rank.BrigadierGeneral:
                result = 15;
                break;
            case Rank.MajorGeneral:
                result = 15;
                break;
            case Rank.LieutenantGeneral:
                result = 15;
                break;
            case Rank.Marshal:
                result = 25;
                break;
            case Rank.Knight:
                result = 500;
                break;
        }
        return result;
    }

    /// <summary>
    /// This is the lowest rank allowed to use each model, and CanThatRankHaveHelicopter reads it.
    /// Rah66 and Rah66Shambi share the Colonel gate. The default of Recruit makes any model without
    /// a case available from the start.
    /// </summary>
    public static Rank GetMinRankForHelicopter(HelicopterModelType helicopterModelType)
    {
        Rank minRank;
        switch (helicopterModelType)
        {
            case HelicopterModelType.Ka52:
                minRank = Rank.Major;
                break;
            case HelicopterModelType.Ka58:
                minRank = Rank.BrigadierGeneral;
                break;
            case HelicopterModelType.Ka85:
                minRank = Rank.Marshal;
                break;
            case HelicopterModelType.Mi24:
                minRank = Rank.FirstLieutenant;
                break;
            case HelicopterModelType.Rah66:
                minRank = Rank.Colonel;
                break;

            case HelicopterModelType.Rah66Shambi:
                minRank = Rank.Colonel;
                break;

            case HelicopterModelType.Ah64:
                minRank = Rank.Major;
                break;
            case HelicopterModelType.Uh1:
                minRank = Rank.Recruit;
                break;
            case HelicopterModelType.As332:
                minRank = Rank.SecondLieutenant;
                break;
            case HelicopterModelType.Pah2:
                minRank = Rank.Captain;
                break;
            case HelicopterModelType.Ah1W:
                minRank = Rank.FirstLieutenant;
                break;

            case HelicopterModelType.Mi8:
                minRank = Rank.SecondLieutenant;
                break;
            case HelicopterModelType.Md500:
                minRank = Rank.Recruit;
                break;
            case HelicopterModelType.Ka50:
                minRank = Rank.Captain;
                break;
            case HelicopterModelType.Uh60:
                minRank = Rank.LieutenantColonel;
                break;
            case HelicopterModelType.Mi28:
                minRank = Rank.LieutenantColonel;
                break;
            case HelicopterModelType.X2:
                minRank = Rank.MajorGeneral;
                break;
            case HelicopterModelType.At99:
                minRank = Rank.LieutenantGeneral;
                break;
            case HelicopterModelType.Ch14:
                minRank = Rank.Corporal;
                break;
            case HelicopterModelType.W3A:
                minRank = Rank.Corporal;
                break;
            case HelicopterModelType.Lynx:
                minRank = Rank.Sergeant;
                break;
            case HelicopterModelType.Csh2:
                minRank = Rank.Sergeant;
                break;
            case HelicopterModelType.Z10:
                minRank = Rank.Recruit;
                break;
            default:
                minRank = Rank.Recruit;
                break;
        }
        return minRank;
    }

    /// <summary>
    /// Lists the models that are locked at oldRank but open at newRank, that is, those whose unlock
    /// rank r satisfies oldRank &lt; r &lt;= newRank. Example: a promotion from Captain to Major
    /// yields Ka52 and Ah64, both gated at Major. Rah66Shambi is always left out, even when its
    /// Colonel gate is crossed. If newRank is not above oldRank, the array is empty.
    /// </summary>
    public static HelicopterModelType[] GetNewHelicoptersForRank(Rank oldRank, Rank newRank)
    {
        // Enum.GetValues returns every declared model, so a model added to the enum is included
        // here with no further change, using its unlock rank from GetMinRankForHelicopter.
        var allHelicopters = System.Enum.GetValues(typeof (HelicopterModelType)).Cast<HelicopterModelType>();
        return
            allHelicopters.Where(
                helicopterModelType => !(CanThatRankHaveHelicopter(oldRank, helicopterModelType)) &&
                                       CanThatRankHaveHelicopter(newRank, helicopterModelType)
                                       && helicopterModelType != HelicopterModelType.Rah66Shambi)
                .ToArray();
    }

    /// <summary>
    /// Steps to the next enum value, so Rank must be declared in promotion order. Marshal maps to
    /// itself, so stepping up from any lower rank stops there.
    /// </summary>
    public static Rank GetNextRank(Rank rank)
    {
        return rank == Rank.Marshal ? Rank.Marshal : rank + 1;
    }

    /// <summary>
    /// Tests each threshold in ascending order and lets every passing test overwrite the result, so
    /// the last test that passes wins; this works only while the thresholds keep rising. Example:
    /// 1,200,000 passes Captain (1,000,000) but not Major (1,700,000), giving Captain. Zero or
    /// negative experience stays Recruit. Because the checks end at Marshal, 20,000,000 or more
    /// gives Marshal.
    /// </summary>
    public static Rank GetRankByExperience(int experience)
    {
        var result = Rank.Recruit;

        if (experience >= GetMinExperienceForRank(Rank.Corporal))
        {
            result = Rank.Corporal;
        }
        if (experience >= GetMinExperienceForRank(Rank.Sergeant))
        {
            result = Rank.Sergeant;
        }
        if (experience >= GetMinExperienceForRank(Rank.SecondLieutenant))
        {
            result = Rank.SecondLieutenant;
        }
        if (experience >= GetMinExperienceForRank(Rank.FirstLieutenant))
        {
            result = Rank.FirstLieutenant;
        }
        if (experience >= GetMinExperienceForRank(Rank.Captain))
        {
            result = Rank.Captain;
        }
        if (experience >= GetMinExperienceForRank(Rank.Major))
        {
            result = Rank.Major;
        }
        if (experience >= GetMinExperienceForRank(Rank.LieutenantColonel))
        {
            result = Rank.LieutenantColonel;
        }
        if (experience >= GetMinExperienceForRank(Rank.Colonel))
        {
            result = Rank.Colonel;
        }
        if (experience >= GetMinExperienceForRank(Rank.BrigadierGeneral))
        {
            result = Rank.BrigadierGeneral;
        }
        if (experience >= GetMinExperienceForRank(Rank.MajorGeneral))
        {
            result = Rank.MajorGeneral;
        }
        if (experience >= GetMinExperienceForRank(Rank.LieutenantGeneral))
        {
            result = Rank.LieutenantGeneral;
        }
        if (experience >= GetMinExperienceForRank(Rank.Marshal))
        {
            result = Rank.Marshal;
        }
        return result;
    }

    /// <summary>
    /// Returns a short rank label for menus: the Russian set when the profile language is Russian,
    /// and the English set for every other language, French and German included. A Rank value
    /// without a case returns string.Empty.
    /// </summary>
    public static string GetRankString(Rank rank)
    {
        var result = string.Empty;
        // The language is read on each call, so a label fetched earlier keeps the old language
        // after a switch.
        var currentLanguage = Profile.ProfileData.Language;
        if(currentLanguage == Language.Russian)
        {
            switch (rank)
            {
                case Rank.Recruit:
                    result = "Рекрут";
                    break;
                case Rank.Corporal:
                    result = "Капрал";
                    break;
                case Rank.Sergeant:
                    result = "Сержант";
                    break;
                case Rank.SecondLieutenant:
                    result = "Лейт-т";
                    break;
                case Rank.FirstLieutenant:
                    result = "Старлей";
                    break;
                case Rank.Captain:
                    result = "Капитан";
                    break;
                case Rank.Major:
                    result = "Майор";
                    break;
                case Rank.LieutenantColonel:
                    result = "Подполк.";
                    break;
                case Rank.Colonel:
                    result = "Полковник";
                    break;
                case Rank.BrigadierGeneral:
                    result = "Ген.-майор";
                    break;
                case Rank.MajorGeneral:
                    result = "Ген.-лейт.";
                    break;
                case Rank.LieutenantGeneral:
                    result = "Ген.-полк.";
                    break;
                case Rank.Marshal:
                    result = "Маршал";
                    break;
            }
            
        }
        else
        {
            switch (rank)
            {
                case Rank.Recruit:
                    result = "Recruit";
                    break;
                case Rank.Corporal:
                    result = "Corporal";
                    break;
                case Rank.Sergeant:
                    result = "Sergeant";
                    break;
                case Rank.SecondLieutenant:
                    result = "Second Lt.";
                    break;
                case Rank.FirstLieutenant:
                    result = "First Lt.";
                    break;
                case Rank.Captain:
                    result = "Captain";
                    break;
                case Rank.Major:
                    result = "Major";
                    break;
                case Rank.LieutenantColonel:
                    result = "Lt. Col.";
                    break;
                case Rank.Colonel:
                    result = "Colonel";
                    break;
                case Rank.BrigadierGeneral:
                    result = "Brigadier";
                    break;
                case Rank.MajorGeneral:
                    result = "Maj. Gen.";
                    break;
                case Rank.LieutenantGeneral:
                    result = "Lt. Gen.";
                    break;
                case Rank.Marshal:
                    result = "Marshal";
                    break;
            }
        }

        return result;
    }

    /// <summary>
    /// Looks up a rank badge in CommonGameObject.Instance.MenuAndGameTextures by its asset path.
    /// Recruit, Corporal and Sergeant share one texture. A Rank value without a case leaves
    /// rankTexture at null, and null is returned.
    /// </summary>
    public static Texture GetTextureOfRank(Rank rank)
    {
        Texture rankTexture = null;
        switch (rank)
        {
            case Rank.Recruit:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank1"];
                break;
            case Rank.Corporal:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank1"];
                break;
            case Rank.Sergeant:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank1"];
                break;
            case Rank.SecondLieutenant:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank2"];
                break;
            case Rank.FirstLieutenant:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank3"];
                break;
            case Rank.Captain:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank7"];
                break;
            case Rank.Major:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank4"];
                break;
            case Rank.LieutenantColonel:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank5"];
                break;
            case Rank.Colonel:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank9"];
                break;
            case Rank.BrigadierGeneral:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank8"];
                break;
            case Rank.MajorGeneral:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank10"];
                break;
            case Rank.LieutenantGeneral:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank11"];
                break;
            case Rank.Marshal:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank12"];
                break;
        }
        return rankTexture;
    }

    public static HelicopterModelType GetMaxHelicopterForRank(Rank rank)
    {
        return HelicopterModelType.Uh1;
    }
}
