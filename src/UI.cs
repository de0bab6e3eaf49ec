using UnityEngine;


public class UI : MonoBehaviour
{
	// 定数定義
	private const int STATE_NONE = 0;           // ボタンを押されていない
	private const int STATE_PUSH = 1;          // ボタンが押された
	
	
	int StateLeftBt;	// Leftボタンの状態
	int StateRightBt;	// Rightボタンの状態
	
	void Update() {
		// 左ボタンが離されたら
		if (Input.GetMouseButtonUp(0)) {
			StateLeftBt = STATE_NONE;		// 左ボタン無し
			StateRightBt = STATE_NONE;		// 右ボタン無し
		}
	}
	
	// 左ボタン動作
	private void ClickLeft() {
		StateLeftBt = STATE_PUSH;		// 左ボタン押された
	}
	
	// 右ボタン動作
	private void ClickRight() {
		StateRightBt = STATE_PUSH;		// 右ボタン押された
	}
}
