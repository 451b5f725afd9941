using TMPro;
using UnityEngine;

/// <summary>
/// The feed mode overlay: the seed counter and one FeedStats panel a pal, drawn over each pal by
/// index. Feeder opens it with EnableUI and closes it by deactivating the object.
/// </summary>
public class FeedGroupUI : UIGroup
{
	public FeedStats[] feeds;

	public ScaleTweener feedHolderTween;

	public TextMeshProUGUI seedsCounter;

	/// <summary>
	/// Every stat panel starts hidden; DrawFeedStatAtIndex shows the ones of the pals present.
	/// </summary>
	public void EnableUI()
	{
		for (int i = 0; i < feeds.Length; i++)
		{
			feeds[i].gameObject.SetActive(false);
		}

		seedsCounter.color = Color.white;
		EnableGroup();
	}

	public void UpdateSeedLabel(int seeds)
	{
		seedsCounter.text = seeds.ToString();
	}

	/// <summary>
	/// The weight arrives raw (the pal's scale) and is shown as its display weight. The world is not
	/// read: the name already belongs to that world's pal.
	/// </summary>
	public void DrawFeedStatAtIndex(Transform chichenTransform, int index, string name, int GorditoLevel, float weight, int progress, int limit, eWorlds world)
	{
		feeds[index].gameObject.SetActive(true);
		feeds[index].SetFeedData(chichenTransform, name, GorditoLevel, Feeder.GetFakeWeigth(weight), progress, limit);
	}
}
