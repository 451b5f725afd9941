using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Extension for RawImage: fits the image inside its parent's rect, keeping the texture's aspect.
/// </summary>
public static class RawImageExtensions
{
	/// <summary>
	/// Sizes the image to the largest rect of its texture's aspect that fits inside the parent's rect
	/// less padding on every side, and returns that size. Without a texture or a parent rect nothing
	/// changes and the current size is returned.
	/// </summary>
	public static Vector2 SizeToParent(this RawImage image, float padding = 0f)
	{
		RectTransform imageTransform = image.GetComponent<RectTransform>();
		RectTransform parent = image.transform.parent != null ? image.transform.parent.GetComponent<RectTransform>() : null;

		if (imageTransform == null)
			return Vector2.zero;

		if (image.texture == null || parent == null || image.texture.width <= 0 || image.texture.height <= 0)
			return imageTransform.sizeDelta;

		float width = Mathf.Max(0f, parent.rect.width - padding * 2f);
		float height = Mathf.Max(0f, parent.rect.height - padding * 2f);
		float aspect = (float)image.texture.width / image.texture.height;

		// Too wide for the parent: the width limits; otherwise the height does.
		if (height * aspect > width)
			height = width / aspect;
		else
			width = height * aspect;

		imageTransform.sizeDelta = new Vector2(width, height);
		return imageTransform.sizeDelta;
	}
}
