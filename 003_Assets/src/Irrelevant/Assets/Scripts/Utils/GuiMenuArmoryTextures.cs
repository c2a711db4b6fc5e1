/*
 * Holds path strings for item images under GUI/Textures/Menu3/, each identifier built as
 * ArmoryItem plus a kind, a variant and a form. The kinds are gun, rocket, missile, active and
 * passive; each lists a Default entry followed by its variants, and that same list of items
 * repeats once for each of the Picture, Icon, Loading and Short forms. A caller picks a constant
 * by composing kind, variant and form in its name; no path is built at run time.
 */
namespace Irrelevant.Assets.Scripts.Utils
{
    /// <summary>
    /// Public, so code outside this assembly can read these constants too; because they are const,
    /// such code gets the values copied in when it compiles and keeps them until it is rebuilt.
    /// </summary>
    public class GuiMenuArmoryTextures
    {
        /// <summary>
        /// The only entry outside the kind, variant and form grid; its file is plus_up in the
        /// Armory subfolder.
        /// </summary>
        public const string ArmoryItemPlus = "GUI/Textures/Menu3/Armory/plus_up";

        /// <summary>
        /// A Picture path is the bare base name Armory/&lt;kind&gt;_&lt;variant&gt;, e.g. Piercing
        /// is gun_pierce. The gun, rocket and missile defaults instead point at Menu-prefixed files
        /// directly in Menu3, so they do not follow the Armory naming.
        /// </summary>
        public const string ArmoryItemGunDefaultPicture = "GUI/Textures/Menu3/MenuUpgradeGun";
        public const string ArmoryItemGunPiercingPicture = "GUI/Textures/Menu3/Armory/gun_pierce";
        public const string ArmoryItemGunTracerPicture = "GUI/Textures/Menu3/Armory/gun_tracer";
        public const string ArmoryItemGunFirePicture = "GUI/Textures/Menu3/Armory/gun_fire";

        public const string ArmoryItemRocketDefaultPicture = "GUI/Textures/Menu3/MenuUpgradeRocket";
        public const string ArmoryItemRocketFirePicture = "GUI/Textures/Menu3/Armory/rocket_fire";
        public const string ArmoryItemRocketExplosivePicture = "GUI/Textures/Menu3/Armory/rocket_explosive";
        public const string ArmoryItemRocketBlindPicture = "GUI/Textures/Menu3/Armory/rocket_blind";

        /// <summary>
        /// Missile and active each list six entries and gun, rocket and passive four, giving 24 per
        /// form; the missile default file MenuUpgradeAutoLock has no Missile in its name, and EM
        /// maps to lowercase missile_em.
        /// </summary>
        public const string ArmoryItemMissileDefaultPicture = "GUI/Textures/Menu3/MenuUpgradeAutoLock";
        public const string ArmoryItemMissileFastPicture = "GUI/Textures/Menu3/Armory/missile_fast";
        public const string ArmoryItemMissileEMPicture = "GUI/Textures/Menu3/Armory/missile_em";
        public const string ArmoryItemMissileNuclearPicture = "GUI/Textures/Menu3/Armory/missile_nuclear";
        public const string ArmoryItemMissileSlowPicture = "GUI/Textures/Menu3/Armory/missile_slow";
        public const string ArmoryItemMissileStunPicture = "GUI/Textures/Menu3/Armory/missile_stun";

        /// <summary>
        /// The active and passive defaults use Armory/active_default and Armory/passive_default
        /// with no form suffix in any form, so all four forms of each default resolve to one file.
        /// </summary>
        public const string ArmoryItemActiveDefaultPicture = "GUI/Textures/Menu3/Armory/active_default";
        public const string ArmoryItemActiveStealthPicture = "GUI/Textures/Menu3/Armory/active_stealth";
        /// <summary>
        /// The Shield variant is stored under active_armor, not active_shield; the passive Armor
        /// variant uses passive_armor, so the two stay distinct despite sharing the word armor.
        /// </summary>
        public const string ArmoryItemActiveShieldPicture = "GUI/Textures/Menu3/Armory/active_armor";
        public const string ArmoryItemActiveRepairPicture = "GUI/Textures/Menu3/Armory/active_repair";
        public const string ArmoryItemActiveAmmoPicture = "GUI/Textures/Menu3/Armory/active_ammo";
        public const string ArmoryItemActiveIRCMPicture = "GUI/Textures/Menu3/Armory/active_ircm";

        public const string ArmoryItemPassiveDefaultPicture = "GUI/Textures/Menu3/Armory/passive_default";
        public const string ArmoryItemPassiveArmorPicture = "GUI/Textures/Menu3/Armory/passive_armor";
        public const string ArmoryItemPassiveSpeedPicture = "GUI/Textures/Menu3/Armory/passive_speed";
        /// <summary>
        /// Adding a variant takes four constants, one per form, each with the matching suffix on
        /// the same base name.
        /// </summary>
        public const string ArmoryItemPassiveLockPicture = "GUI/Textures/Menu3/Armory/passive_lock";

        /// <summary>
        /// Icon forms append _icon to the Picture base, e.g. gun_pierce becomes gun_pierce_icon;
        /// each Default keeps the same path as its Picture, so defaults have one path across all
        /// four forms.
        /// </summary>
        public const string ArmoryItemGunDefaultIcon = "GUI/Textures/Menu3/MenuUpgradeGun";
        public const string ArmoryItemGunPiercingIcon = "GUI/Textures/Menu3/Armory/gun_pierce_icon";
        public const string ArmoryItemGunTracerIcon = "GUI/Textures/Menu3/Armory/gun_tracer_icon";
        public const string ArmoryItemGunFireIcon = "GUI/Textures/Menu3/Armory/gun_fire_icon";

        public const string ArmoryItemRocketDefaultIcon = "GUI/Textures/Menu3/MenuUpgradeRocket";
        public const string ArmoryItemRocketFireIcon = "GUI/Textures/Menu3/Armory/rocket_fire_icon";
        public const string ArmoryItemRocketExplosiveIcon = "GUI/Textures/Menu3/Armory/rocket_explosive_icon";
        public const string ArmoryItemRocketBlindIcon = "GUI/Textures/Menu3/Armory/rocket_blind_icon";

        public const string ArmoryItemMissileDefaultIcon = "GUI/Textures/Menu3/MenuUpgradeAutoLock";
        public const string ArmoryItemMissileFastIcon = "GUI/Textures/Menu3/Armory/missile_fast_icon";
        public const string ArmoryItemMissileEMIcon = "GUI/Textures/Menu3/Armory/missile_em_icon";
        public const string ArmoryItemMissileNuclearIcon = "GUI/Textures/Menu3/Armory/missile_nuclear_icon";
        public const string ArmoryItemMissileSlowIcon = "GUI/Textures/Menu3/Armory/missile_slow_icon";
        public const string ArmoryItemMissileStunIcon = "GUI/Textures/Menu3/Armory/missile_stun_icon";

        public const string ArmoryItemActiveDefaultIcon = "GUI/Textures/Menu3/Armory/active_default";
        public const string ArmoryItemActiveStealthIcon = "GUI/Textures/Menu3/Armory/active_stealth_icon";
        /// <summary>
        /// Follows the active_armor base like its Picture, giving active_armor_icon.
        /// </summary>
        public const string ArmoryItemActiveShieldIcon = "GUI/Textures/Menu3/Armory/active_armor_icon";
        public const string ArmoryItemActiveRepairIcon = "GUI/Textures/Menu3/Armory/active_repair_icon";
        public const string ArmoryItemActiveAmmoIcon = "GUI/Textures/Menu3/Armory/active_ammo_icon";
        public const string ArmoryItemActiveIRCMIcon = "GUI/Textures/Menu3/Armory/active_ircm_icon";

        public const string ArmoryItemPassiveDefaultIcon = "GUI/Textures/Menu3/Armory/passive_default";
        public const string ArmoryItemPassiveArmorIcon = "GUI/Textures/Menu3/Armory/passive_armor_icon";
        public const string ArmoryItemPassiveSpeedIcon = "GUI/Textures/Menu3/Armory/passive_speed_icon";
        public const string ArmoryItemPassiveLockIcon = "GUI/Textures/Menu3/Armory/passive_lock_icon";

        /// <summary>
        /// Loading forms append _loading to the base, e.g. rocket_explosive becomes
        /// rocket_explosive_loading; the defaults again repeat their Picture paths.
        /// </summary>
        public const string ArmoryItemGunDefaultLoading = "GUI/Textures/Menu3/MenuUpgradeGun";
        public const string ArmoryItemGunPiercingLoading = "GUI/Textures/Menu3/Armory/gun_pierce_loading";
        public const string ArmoryItemGunTracerLoading = "GUI/Textures/Menu3/Armory/gun_tracer_loading";
        public const string ArmoryItemGunFireLoading = "GUI/Textures/Menu3/Armory/gun_fire_loading";

        public const string ArmoryItemRocketDefaultLoading = "GUI/Textures/Menu3/MenuUpgradeRocket";
        public const string ArmoryItemRocketFireLoading = "GUI/Textures/Menu3/Armory/rocket_fire_loading";
        public const string ArmoryItemRocketExplosiveLoading = "GUI/Textures/Menu3/Armory/rocket_explosive_loading";
        public const string ArmoryItemRocketBlindLoading = "GUI/Textures/Menu3/Armory/rocket_blind_loading";

        public const string ArmoryItemMissileDefaultLoading = "GUI/Textures/Menu3/MenuUpgradeAutoLock";
        public const string ArmoryItemMissileFastLoading = "GUI/Textures/Menu3/Armory/missile_fast_loading";
        public const string ArmoryItemMissileEMLoading = "GUI/Textures/Menu3/Armory/missile_em_loading";
        public const string ArmoryItemMissileNuclearLoading = "GUI/Textures/Menu3/Armory/missile_nuclear_loading";
        public const string ArmoryItemMissileSlowLoading = "GUI/Textures/Menu3/Armory/missile_slow_loading";
        public const string ArmoryItemMissileStunLoading = "GUI/Textures/Menu3/Armory/missile_stun_loading";

        public const string ArmoryItemActiveDefaultLoading = "GUI/Textures/Menu3/Armory/active_default";
        public const string ArmoryItemActiveStealthLoading = "GUI/Textures/Menu3/Armory/active_stealth_loading";
        public const string ArmoryItemActiveShieldLoading = "GUI/Textures/Menu3/Armory/active_armor_loading";
        public const string ArmoryItemActiveRepairLoading = "GUI/Textures/Menu3/Armory/active_repair_loading";
        public const string ArmoryItemActiveAmmoLoading = "GUI/Textures/Menu3/Armory/active_ammo_loading";
        public const string ArmoryItemActiveIRCMLoading = "GUI/Textures/Menu3/Armory/active_ircm_loading";

        public const string ArmoryItemPassiveDefaultLoading = "GUI/Textures/Menu3/Armory/passive_default";
        public const string ArmoryItemPassiveArmorLoading = "GUI/Textures/Menu3/Armory/passive_armor_loading";
        public const string ArmoryItemPassiveSpeedLoading = "GUI/Textures/Menu3/Armory/passive_speed_loading";
        public const string ArmoryItemPassiveLockLoading = "GUI/Textures/Menu3/Armory/passive_lock_loading";

        /// <summary>
        /// Short forms append _short, e.g. ArmoryItemRocketBlindShort is GUI/Textures/Menu3/Armory/
        /// plus rocket_blind plus _short, giving GUI/Textures/Menu3/Armory/rocket_blind_short.
        /// </summary>
        public const string ArmoryItemGunDefaultShort = "GUI/Textures/Menu3/MenuUpgradeGun";
        public const string ArmoryItemGunPiercingShort = "GUI/Textures/Menu3/Armory/gun_pierce_short";
        public const string ArmoryItemGunTracerShort = "GUI/Textures/Menu3/Armory/gun_tracer_short";
        public const string ArmoryItemGunFireShort = "GUI/Textures/Menu3/Armory/gun_fire_short";

        public const string ArmoryItemRocketDefaultShort = "GUI/Textures/Menu3/MenuUpgradeRocket";
        public const string ArmoryItemRocketFireShort = "GUI/Textures/Menu3/Armory/rocket_fire_short";
        public const string ArmoryItemRocketExplosiveShort = "GUI/Textures/Menu3/Armory/rocket_explosive_short";
        public const string ArmoryItemRocketBlindShort = "GUI/Textures/Menu3/Armory/rocket_blind_short";

        public const string ArmoryItemMissileDefaultShort = "GUI/Textures/Menu3/MenuUpgradeAutoLock";
        public const string ArmoryItemMissileFastShort = "GUI/Textures/Menu3/Armory/missile_fast_short";
        public const string ArmoryItemMissileEMShort = "GUI/Textures/Menu3/Armory/missile_em_short";
        public const string ArmoryItemMissileNuclearShort = "GUI/Textures/Menu3/Armory/missile_nuclear_short";
        public const string ArmoryItemMissileSlowShort = "GUI/Textures/Menu3/Armory/missile_slow_short";
        public const string ArmoryItemMissileStunShort = "GUI/Textures/Menu3/Armory/missile_stun_short";

        public const string ArmoryItemActiveDefaultShort = "GUI/Textures/Menu3/Armory/active_default";
        public const string ArmoryItemActiveStealthShort = "GUI/Textures/Menu3/Armory/active_stealth_short";
        /// <summary>
        /// Uses the active_armor base like the other Shield forms, giving active_armor_short.
        /// </summary>
        public const string ArmoryItemActiveShieldShort = "GUI/Textures/Menu3/Armory/active_armor_short";
        public const string ArmoryItemActiveRepairShort = "GUI/Textures/Menu3/Armory/active_repair_short";
        public const string ArmoryItemActiveAmmoShort = "GUI/Textures/Menu3/Armory/active_ammo_short";
        public const string ArmoryItemActiveIRCMShort = "GUI/Textures/Menu3/Armory/active_ircm_short";

        public const string ArmoryItemPassiveDefaultShort = "GUI/Textures/Menu3/Armory/passive_default";
        public const string ArmoryItemPassiveArmorShort = "GUI/Textures/Menu3/Armory/passive_armor_short";
        public const string ArmoryItemPassiveSpeedShort = "GUI/Textures/Menu3/Armory/passive_speed_short";
        public const string ArmoryItemPassiveLockShort = "GUI/Textures/Menu3/Armory/passive_lock_short";
    }
}
