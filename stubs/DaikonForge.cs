// Stand-in for the Daikon Forge GUI plug-in (df*, a paid Unity UI asset, not served): controls with
// a position, size and z order, labels, sprites from an atlas, a tab strip and a position tween.
// A click (made by the start, as the asset's input would) calls OnClick up the control's tree.
using System.Collections.Generic;
using UnityEngine;

public class dfMouseEventArgs { }

public class dfControl : MonoBehaviour
{
	public int ZOrder;
	public Vector3 RelativePosition;
	public Vector2 Size;

	public void Click()
	{
		dfTabstrip tabs = transform.parent == null ? null : transform.parent.GetComponent<dfTabstrip>();
		if (tabs != null) tabs.SelectedIndex = transform.parent.children.IndexOf(transform);
		dfMouseEventArgs args = new dfMouseEventArgs();
		for (Transform t = transform; t != null; t = t.parent) Engine.SendTo(t.gameObject, "OnClick", this, args);
	}
}

public class dfFont
{
	public int FontSize = 12;
}

public class dfLabel : dfControl
{
	public string Text = "";
	public dfFont Font = new dfFont();
}

public class dfSprite : dfControl
{
	public class ItemInfo
	{
		public Vector2 sizeInPixels;
	}

	public string SpriteName = "";
	public float FillAmount = 1;
	public Dictionary<string, Vector2> Atlas = new Dictionary<string, Vector2>();
	public ItemInfo SpriteInfo { get { return new ItemInfo { sizeInPixels = Atlas[SpriteName] }; } }
}

public class dfTabstrip : dfControl
{
	public int SelectedIndex;
}

public class dfTweenVector3 : MonoBehaviour
{
	public Vector3 StartValue, EndValue;
	public float Length = 0.5f;
	float time = -1;

	public void Play() { time = 0; }

	void Update()
	{
		if (time < 0) return;
		time += Time.deltaTime;
		float t = time >= Length ? 1 : time / Length;
		GetComponent<dfControl>().RelativePosition = StartValue + (EndValue - StartValue) * t;
		if (t == 1) time = -1;
	}
}
