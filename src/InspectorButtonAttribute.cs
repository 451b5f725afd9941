/*
 * Field attribute that stores a method name and a button width. The width copies
 * kDefaultButtonWidth, which is 80, when the attribute is constructed, so later changes to that
 * default affect only attributes created afterwards.
 */
using UnityEngine;

[System.AttributeUsage(System.AttributeTargets.Field)]
public class InspectorButtonAttribute : PropertyAttribute
{
	public static float kDefaultButtonWidth = 80;

	public readonly string MethodName;

	private float _buttonWidth = kDefaultButtonWidth;

	public InspectorButtonAttribute(string MethodName)
	{
		this.MethodName = MethodName;
	}

	public float ButtonWidth
	{
		get { return _buttonWidth; }
		set { _buttonWidth = value; }
	}
}
