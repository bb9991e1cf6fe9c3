// Stand-in for the 2D Toolkit sprite library: a sprite keeps the name of the sprite it shows,
// a text mesh its text and colour. Nothing is drawn; the start's look command prints them.
using UnityEngine;

public class tk2dSprite : MonoBehaviour {
	public string spriteName;

	public void SetSprite(string name) {
		spriteName = name;
	}
}

public class tk2dTextMesh : MonoBehaviour {
	public string text;
	public Color color;
}
