/*
 * Static player stats. Eggnergy is cached in _eggnergy, with int.MinValue meaning not yet read. It
 * is saved per world under "<world>_SOULS", and its setter raises eggnergyChanged only when the
 * value changes. The eggnergy cap comes from an Eggnergy table row picked by a per-world travel
 * count. A weapon's durability is spent through UseStat, which raises WeaponUsed or
 * WeaponDestroyed and sets TapSpriter.weaponTap.
 */
using UnityEngine;
using Google2u;
using System;

[System.Serializable]
public class Weapon
{
    public string name;
    public Sprite WeaponImage;
    public int strenght;
    public int range;
    public int durability;
    public int hp;
}

public static class UserStats
{
    /// <summary>
    /// int.MinValue is the not-loaded marker. UpdateStaminaLabels sets it again to force a reload.
    /// </summary>
    static int _eggnergy = int.MinValue;
    static int _strenght = int.MinValue;
    static Weapon _weapon;

    public delegate void StatEvent(int value);
    public delegate void WeaponEvent(Weapon value);

    public static event WeaponEvent WeaponCreated;
    public static event WeaponEvent WeaponUsed;
    public static event WeaponEvent WeaponDestroyed;

    static public event StatEvent eggnergyFilled;
    static public event StatEvent eggnergyChanged;
    static public event StatEvent strenghtChanged;

    /// <summary>
    /// In Backyard this returns the stored count, which is 0 when the key is absent. Other worlds
    /// are raised to at least 1, and that value is saved.
    /// </summary>
    static public int EggnergyCount
    {
        get
        {
            if (WorldManager.currentWorld == eWorlds.Backyard)
            {
                return PlayerPrefs.GetInt("EGGENRGY_TRAVEL_COUNT_" + WorldManager.currentWorld);
            }
            else
            {
                if (PlayerPrefs.GetInt("EGGENRGY_TRAVEL_COUNT_" + WorldManager.currentWorld) < 1)
                {
                    PlayerPrefs.SetInt("EGGENRGY_TRAVEL_COUNT_" + WorldManager.currentWorld, 1);
                    return 1;
                }
                else
                {
                    return PlayerPrefs.GetInt("EGGENRGY_TRAVEL_COUNT_" + WorldManager.currentWorld);
                }
            }
        }
    }

    /// <summary>
    /// True only when eggnergy equals the cap exactly; GiveEggnergy clamps to the cap, so it can
    /// reach it.
    /// </summary>
    static public bool isEnergyFilled
    {
        get
        {
            return eggnergy == GetLimitEggnergy();
        }
    }

    static public bool hasWeapon
    {
        get
        {
            return _weapon != null;
        }
    }

    static public int eggnergy
    {
        get
        {
            if(_eggnergy == int.MinValue)
            {
                // The key uses the world current at load time. The cache keeps that value after a
                // world change until UpdateStaminaLabels clears it.
                _eggnergy = PlayerPrefs.GetInt(WorldManager.currentWorld + "_SOULS");
            }
            return _eggnergy;
        }
        set
        {
            if (_eggnergy != value)
            {
                _eggnergy = value;
                PlayerPrefs.SetInt(WorldManager.currentWorld + "_SOULS", _eggnergy);

                if (eggnergyChanged != null)
                {
                    eggnergyChanged(_eggnergy);
                }
            }
        }
    }

    static public int strenght
    {
        get
        {
            // The getter returns 1 whatever the setter stored.
            return 1;
        }
        set
        {
            if (_strenght != value)
            {
                _strenght = value;
                if(strenghtChanged != null)
                {
                    strenghtChanged(_strenght);
                }
            }
        }
    }

    static public Weapon weapon
    {
        get
        {
            return _weapon;
        }
        set
        {
            _weapon = value;
            
        }
    }

    static public void AddEggnergyCount(eWorlds world)
    {
        // Raising a world's count moves its cap to a later table row.
        PlayerPrefs.SetInt("EGGENRGY_TRAVEL_COUNT_" + world, PlayerPrefs.GetInt("EGGENRGY_TRAVEL_COUNT_" + world) + 1);
    }

    static public void SpawnEggnergy(Vector3 position, Action eggnergyAction, eChichenRarity rarity)
    {
        ParticleManager.instance.SpawnEggnergy(position, null, ParticleManager.eParticleTarget.eggnergy, rarity, eggnergyAction);
    }


    static public int UseStat(StatType type)
    {
        switch (type)
        {
            case StatType.eggnergy:
                // Reading eggnergy here does not spend it.
                return eggnergy;
            case StatType.strength:
                if (weapon != null)
                {
                    // With durability 3, the first two uses leave 2 and 1 and raise WeaponUsed;
                    // the third reaches 0 and removes the weapon.
                    weapon.durability--;
                    if (weapon.durability > 0)
                    {
                        TapSpriter.weaponTap = true;
                        if (WeaponUsed != null)
                        {
                            WeaponUsed(weapon);
                        }
                    }
                    else
                    {
                        weapon = null;
                        TapSpriter.weaponTap = true;
                        if (WeaponDestroyed != null)
                        {
                            WeaponDestroyed(weapon);
                        }
                    }
                }
                // Returns strenght, which is 1, with or without a weapon.
                return strenght;
            default:
                return 0;
        }
    }

    static public void GiveEggnergy(int Value = 1)
    {
        // Clamps at the cap. With a cap of 20, eggnergy 18 plus 5 becomes 20.
        if(eggnergy + Value < GetLimitEggnergy())
        {
            eggnergy += Value;
        }
        else
        {
            eggnergy = GetLimitEggnergy();
        }

        SoundManager.PlayRandomBarSound();

        // This fires on every call while eggnergy is at the cap, including calls that add nothing.
        if (isEnergyFilled && eggnergyFilled != null)
        {
            eggnergyFilled(eggnergy);
        }

        // The setter has already raised eggnergyChanged if the value moved, so listeners may see
        // it twice.
        if(eggnergyChanged != null)
        {
            eggnergyChanged(eggnergy);
        }
    }

    static public void ResetEggnergy()
    {
        eggnergy = 0;

        if (eggnergyChanged != null)
        {
            eggnergyChanged(eggnergy);
        }
    }

    static public void UpdateStats()
    {
        eggnergy = 0;

        // Written straight to the field, so strenghtChanged is not raised.
        _strenght = 1;
        if(eggnergyChanged != null)
            eggnergyChanged(eggnergy);
    }

    static public void UpdateStaminaLabels()
    {
        // Clears the cache so the next read reloads from the current world's key, which the event
        // then reports.
        _eggnergy = int.MinValue;
        if (eggnergyChanged != null)
            eggnergyChanged(eggnergy);
    }

    static public void AddWeapon(WeaponScriptableData WeaponToCopy)
    {
        // Replaces any existing weapon. Durability and hp both start at the data's stamina, and
        // range is fixed at 1.
        weapon = new Weapon();
        weapon.name = WeaponToCopy.name;
        weapon.strenght = WeaponToCopy.GetDamage();
        weapon.range = 1;
        weapon.durability = WeaponToCopy.GetStamina();
        weapon.hp = WeaponToCopy.GetStamina();

        weapon.WeaponImage = WeaponToCopy.weaponSprite;

        if(WeaponCreated != null)
        {
            WeaponCreated(weapon);
        }
    }

    static public int GetLimitEggnergy()
    {
        int position = EggnergyCount;
        if (position >= Eggnergy.Instance.Rows.Count - 2)
        {
            // Random.Range with ints leaves out the max, so this always picks Count-2. With 10
            // rows, counts from 8 up all use row 8.
            position = UnityEngine.Random.Range(Eggnergy.Instance.Rows.Count - 2, Eggnergy.Instance.Rows.Count - 1);
        }
        return Eggnergy.Instance.Rows[position]._EGGNERGY_FILL_VALUE;
    }
}
