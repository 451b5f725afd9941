using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One creature of the chichen log: its picture (or the locked picture) and its rarity stars.
/// </summary>
public class ChichenLogSlot : MonoBehaviour
{
	[SerializeField]
	private Image ChichenImage;

	public GameObject[] stars;

	/// <summary>
	/// One star for common, two for uncommon, three for rare, and none for epic or any other rarity,
	/// as the party slots show them.
	/// </summary>
	public void FillData(Sprite skin, eChichenRarity rarity)
	{
		ChichenImage.sprite = skin;

		switch (rarity)
		{
			case eChichenRarity.common:
				stars[0].SetActive(true);
				stars[1].SetActive(false);
				stars[2].SetActive(false);
				break;
			case eChichenRarity.uncommon:
				stars[0].SetActive(true);
				stars[1].SetActive(true);
				stars[2].SetActive(false);
				break;
			case eChichenRarity.rare:
				stars[0].SetActive(true);
				stars[1].SetActive(true);
				stars[2].SetActive(true);
				break;
			default:
				stars[0].SetActive(false);
				stars[1].SetActive(false);
				stars[2].SetActive(false);
				break;
		}
	}
}
