/*
 * Updates a map node's visuals from state supplied by the caller. The main node shows its arrow
 * and is scaled up by 10%. A selected node shows its selection background in the given colour and
 * plays its ScaleTweener.
 */
using UnityEngine;
using UnityEngine.UI;


public class MapNode : MonoBehaviour
{
	[SerializeField]
	public Image RoomTypeImage, Arrow, SelectionBG, BgImage, PathImage;

	public Vector2 unselectedSize = new Vector2(31.3f, 31.3f);
	public Vector2 selectedSize = new Vector2(41.3f, 41.3f);

	RectTransform _rTransform;

	/// <summary>
	/// Each component lookup is cached on first use, so this node needs a RectTransform, and a
	/// ScaleTweener whenever it is set as selected.
	/// </summary>
	private RectTransform rTransform
	{
		get
		{
			if (_rTransform == null)
			{
				_rTransform = GetComponent<RectTransform>();
			}
			return _rTransform;
		}
	}

	private ScaleTweener _tweener;
	private ScaleTweener tweener
	{
		get
		{
			if (_tweener == null)
			{
				_tweener = GetComponent<ScaleTweener>();
			}
			return _tweener;
		}
	}

	public void SetState(bool isMain, bool isSelected, Sprite background, Color pathColor, Color selectedColor)
	{
		Arrow.gameObject.SetActive(isMain);
		SelectionBG.gameObject.SetActive(isSelected);

		if (isSelected)
		{
			tweener.PlayTween();

			SelectionBG.color = selectedColor;
		}

		BgImage.sprite = background;
		PathImage.color = pathColor;
		rTransform.localScale = isMain ? new Vector3(1.1f, 1.1f, 1.1f) : Vector3.one;
	}
}
