/*
 * On Start, calls the SizeToParent extension with 0 on this object's RawImage.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageRawUtility : MonoBehaviour
{
	void Start()
	{
		GetComponent<RawImage>().SizeToParent(0f);
	}
}	
