/*
 * Moves a repeating background tile along the camera's path. When the tile falls too far behind or
 * ahead of the camera, it jumps three tile widths in the direction the player is moving. The tile
 * does nothing while the player's state is 2.
 */
using UnityEngine;

public class BackGround : MonoBehaviour {
	public GameObject camera_object;
	public Player player;
	public Material normal_material;
	public Material ex_material;
	public Material white_material;

	MeshRenderer mesh_renderer;

	float Size_X = 113.6f;

	// Use this for initialization
	void Start () {
		mesh_renderer = GetComponent<MeshRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		float BackGround_ObjectDis;

		if(player.PlayerState == 2) return;

		if(player.GetForwardFlg()){
			BackGround_ObjectDis = camera_object.transform.position.x - gameObject.transform.position.x ;
			// Example: camera at 60 and tile at 0 gives a distance of 60, over half a width of
			// 56.8, so the tile jumps to 340.8.
			if(BackGround_ObjectDis > Size_X/2) {
				gameObject.transform.position = new Vector3(
					gameObject.transform.position.x + Size_X*3,
					gameObject.transform.position.y,
					gameObject.transform.position.z);
			}
		}else{
			BackGround_ObjectDis = gameObject.transform.position.x - camera_object.transform.position.x ;
			if(BackGround_ObjectDis > Size_X + Size_X/2) {
				gameObject.transform.position = new Vector3(
					gameObject.transform.position.x - Size_X*3,
					gameObject.transform.position.y,
					gameObject.transform.position.z);
			}
		}
	}
}
