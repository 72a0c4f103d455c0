/*
 * A serializable pair of fade flags that can be edited in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class FadeSetting{
	public bool _FadeIn = false;
	public bool _FadeOut = false;
}
