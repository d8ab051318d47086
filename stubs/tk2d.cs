// Stand-in for 2D Toolkit's sprites: a sprite keeps its sort order and sprite id, and its
// collection finds an id among its sprite names. Placeholders: names, no art.
using System;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public string[] spriteNames = new string[0];

	public int GetSpriteIdByName (string name) => Array.IndexOf (spriteNames, name);
}

public class tk2dSprite : MonoBehaviour
{
	public int SortingOrder;
	public int spriteId;
	public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData ();

	public void SetSprite (int newSpriteId) => spriteId = newSpriteId;
}
