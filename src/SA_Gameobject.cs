using UnityEngine;


public static class SA_Gameobject  {

	/// <summary>
	/// The sprite rect covers the whole texture and the pivot sits at its centre (0.5, 0.5).
	/// </summary>
	public static Sprite ToSprite(this Texture2D texture)
	{
		//Create your sprite and apply it as you like
		return Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
		
	}
}
