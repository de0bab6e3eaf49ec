// Stand-in for 2D Toolkit: tk2dSprite (spriteId over its collection's sprite names, color),
// tk2dAnimatedSprite (anim.clips[].frames[].spriteId, fps) and tk2dTextMesh (text, color, Commit).
// Each sits on an object with a MeshRenderer, as in the toolkit.
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public string[] spriteNames;
	public tk2dSpriteCollectionData(params string[] names) { spriteNames = names; }
}

public class tk2dSprite : Component
{
	public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData();
	public int spriteId;
	public Color color = Color.white;

	// 0 for a name the collection does not hold.
	public int GetSpriteIdByName(string name)
	{
		int id = System.Array.IndexOf(Collection.spriteNames, name);
		return id < 0 ? 0 : id;
	}

	internal string SpriteName { get { return spriteId < Collection.spriteNames.Length ? Collection.spriteNames[spriteId] : "-"; } }
}

public class tk2dSpriteAnimationFrame
{
	public int spriteId;
}

public class tk2dSpriteAnimationClip
{
	public tk2dSpriteAnimationFrame[] frames;
	public float fps;
}

public class tk2dSpriteAnimation
{
	public tk2dSpriteAnimationClip[] clips;
}

public class tk2dAnimatedSprite : tk2dSprite
{
	public tk2dSpriteAnimation anim;
}

public class tk2dTextMesh : Component
{
	public string text = "";
	public Color color = Color.white;
	public void Commit() { }
}
