/*
 * In Start, picks the tk2dSprite frame by looking up the Japanese name on Japanese systems and the
 * English name for any other language.
 */
using UnityEngine;

//ローカライズ画像表示
public class LanguageTex : MonoBehaviour
{
 public string Japanese = string.Empty;
 public string English = string.Empty;	

 tk2dSprite sprite;

	void Start () {
	  sprite = gameObject.GetComponent<tk2dSprite>();
	  string name = Application.systemLanguage.ToString();
	  if(name == "Japanese") sprite.spriteId = sprite.GetSpriteIdByName(Japanese);
	  else sprite.spriteId = sprite.GetSpriteIdByName(English);
	}
}
