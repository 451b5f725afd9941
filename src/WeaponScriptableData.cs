/*
 * A weapon asset holding sprites, an id and a name; price, stamina and damage are read from the
 * Google2u Weapons table row at index ID, so ID must be a valid row index. The level is fixed at
 * 1, which gives a card limit of 10.
 */
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(menuName = "New Weapon")]
public class WeaponScriptableData : ScriptableObject 
{
	[SerializeField]
	public eWeaponRarity rarity;

	[SerializeField]
	public Sprite weaponSprite;

	[SerializeField]
	public Sprite CardSprite;

	[SerializeField]
	public int ID;

	[SerializeField]
	public string weaponName;

	[SerializeField]
	public bool isGem;

	[SerializeField]
	public int Price
	{
		get
		{
			return Google2u.Weapons.Instance.Rows[ID]._Price;
		}
	}

	public int GetCountCardLimit()
	{
		return GetLevel() * 10;
	}

	public int GetLevel()
	{
		return 1;
	}

	public int GetStamina()
	{
		return Google2u.Weapons.Instance.Rows[ID]._Stamina;
	}


	public int GetDamage()
	{
		return Google2u.Weapons.Instance.Rows[ID]._Damage;
	}
}
