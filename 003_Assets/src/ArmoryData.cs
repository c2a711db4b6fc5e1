/*
 * Holds the player's armory state: one item object per ArmoryItem enum value, plus the current
 * choice for the gun, rocket, missile, active and passive slots. The constructor fills Items by
 * passing every enum value through createItem, so a new instance always starts with a full
 * catalogue. Selections are plain enum values kept apart from the list. Nothing here checks that a
 * selection matches a list entry or that its item type fits its slot. ToString joins both parts
 * into a multi-line dump.
 */
using System;
using System.Collections.Generic;

public class ArmoryData
{
    /// <summary>
    /// This field has no initializer, so it starts at the ArmoryItem enum's zero value. The other
    /// four slots start at named defaults.
    /// </summary>
    private ArmoryItem selectedGun;

    /// <summary>
    /// The constructor replaces this empty list through InitDefaultItemsList straight away.
    /// </summary>
    private List<ArmoryItemBase> items = new List<ArmoryItemBase>();
    private ArmoryItem selectedRocket = ArmoryItem.RocketDefault;
    private ArmoryItem selectedMissile = ArmoryItem.MissileDefault;
    private ArmoryItem selectedActive = ArmoryItem.ActiveNone;
    private ArmoryItem selectedPassive = ArmoryItem.PassiveNone;

    public ArmoryData()
    {
        this.InitDefaultItemsList();
    }

    /// <summary>
    /// The setter swaps the whole list reference. Callers can also change the returned list in
    /// place, and both kinds of change show up in ToString.
    /// </summary>
    public List<ArmoryItemBase> Items
    {
        get
        {
            return this.items;
        }

        set
        {
            this.items = value;
        }
    }

    public ArmoryItem SelectedGun
    {
        get { return this.selectedGun; }
        set { this.selectedGun = value; }
    }

    public ArmoryItem SelectedRocket
    {
        get { return this.selectedRocket; }
        set { this.selectedRocket = value; }
    }

    public ArmoryItem SelectedMissile
    {
        get { return this.selectedMissile; }
        set { this.selectedMissile = value; }
    }

    public ArmoryItem SelectedActive
    {
        get { return this.selectedActive; }
        set { this.selectedActive = value; }
    }

    public ArmoryItem SelectedPassive
    {
        get { return this.selectedPassive; }
        set { this.selectedPassive = value; }
    }

    /// <summary>
    /// Builds the text by concatenation in a loop: one line per item with its localized Name and
    /// CountPurchased, then one line per selected slot using the enum member names.
    /// </summary>
    public override string ToString()
    {
        var output = "ArmoryData:\n";

        foreach (var item in this.Items)
        {
            output += "Name: " + item.Name + " Count: " + item.CountPurchased + "\n";
        }

        output += "Selected Gun     : " + this.SelectedGun + "\n";
        output += "Selected Rocket  : " + this.SelectedRocket + "\n";
        output += "Selected Missile : " + this.SelectedMissile + "\n";
        output += "Selected Active  : " + this.SelectedActive + "\n";
        output += "Selected Passive : " + this.SelectedPassive + "\n";

        return output;
    }

    /// <summary>
    /// Enum.GetValues returns members sorted by numeric value, so the list follows the enum's
    /// numbering, not the order of the cases in createItem. One entry is added per enum value.
    /// </summary>
    private void InitDefaultItemsList()
    {
        var defaultItems = new List<ArmoryItemBase>();

        foreach (ArmoryItem item in Enum.GetValues(typeof(ArmoryItem)))
        {
            defaultItems.Add(this.createItem(item));
        }

        this.Items = defaultItems;
    }

    /// <summary>
    /// Maps an enum value to its concrete item class. Each call builds a new instance, so list
    /// entries share no state.
    /// </summary>
    private ArmoryItemBase createItem(ArmoryItem itemType)
    {
        ArmoryItemBase result;

        switch (itemType)
        {
            case ArmoryItem.GunDefault:
                result = new ArmoryItemGunDefault();
                break;
            case ArmoryItem.GunFire:
                result = new ArmoryItemGunFire();
                break;
            case ArmoryItem.GunPiercing:
                result = new ArmoryItemGunPiercing();
                break;
            case ArmoryItem.GunTracer:
                result = new ArmoryItemGunTracer();
                break;
            case ArmoryItem.RocketDefault:
                result = new ArmoryItemRocketDefault();
                break;
            case ArmoryItem.RocketBlind:
                result = new ArmoryItemRocketBlind();
                break;
            case ArmoryItem.RocketExplosive:
                result = new ArmoryItemRocketExplosive();
                break;
            case ArmoryItem.RocketFire:
                result = new ArmoryItemRocketFire();
                break;
            case ArmoryItem.MissileDefault:
                result = new ArmoryItemMissileDefault();
                break;
            case ArmoryItem.MissileEM:
                result = new ArmoryItemMissileEM();
                break;
            case ArmoryItem.MissileFast:
                result = new ArmoryItemMissileFast();
                break;
            case ArmoryItem.MissileNuclear:
                result = new ArmoryItemMissileNuclear();
                break;
            case ArmoryItem.MissileSlow:
                result = new ArmoryItemMissileSlow();
                break;
            case ArmoryItem.MissileStun:
                result = new ArmoryItemMissileStun();
                break;
            case ArmoryItem.ActiveNone:
                result = new ArmoryItemActiveNone();
                break;
            case ArmoryItem.ActiveIRCM:
                result = new ArmoryItemActiveIRCM();
                break;
            case ArmoryItem.ActiveAmmo:
                result = new ArmoryItemActiveAmmo();
                break;
            case ArmoryItem.ActiveRepair:
                result = new ArmoryItemActiveRepair();
                break;
            case ArmoryItem.ActiveShield:
                result = new ArmoryItemActiveShield();
                break;
            case ArmoryItem.ActiveStealth:
                result = new ArmoryItemActiveStealth();
                break;
            case ArmoryItem.PassiveNone:
                result = new ArmoryItemPassiveNone();
                break;
            case ArmoryItem.PassiveArmor:
                result = new ArmoryItemPassiveArmor();
                break;
            case ArmoryItem.PassiveLock:
                result = new ArmoryItemPassiveLock();
                break;
            case ArmoryItem.PassiveSpeed:
                result = new ArmoryItemPassiveSpeed();
                break;
            // Any enum value without a case falls back to a new ArmoryItemGunDefault. So an enum
            // member added without a case here yields an extra entry whose ArmoryItem property
            // reports GunDefault, not the new member.
            default:
                result = new ArmoryItemGunDefault();
                break;
        }

        return result;
    }
}
