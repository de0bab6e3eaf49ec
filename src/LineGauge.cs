/*
 * Drives two gauge bars by x scale: the main bar shows Point, and the sub bar shows PointSub minus
 * the pending cost from SetCostPoint. PlusPoint keeps Point within 0 to MaxPoint and syncs
 * PointSub, while the Check methods only report what would remain after a spend.
 */
using UnityEngine;

public class LineGauge : MonoBehaviour {
	float MaxPoint =1f;
	Vector3 BasePosition = Vector3.zero;
	Vector3 Position = Vector3.zero;

	//ゲージの減らす量
	float CostPoint;

	float heal_time;

	public tk2dSprite gauge;
	public tk2dSprite gauge_sub;
	public float Point = 1f;
	public float PointSub = 1f;

	// Use this for initialization
	void Start () {
		BasePosition = Position = gameObject.transform.position;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		gauge.gameObject.transform.localScale = new Vector3(Point , 1f , 1f);
		gauge_sub.gameObject.transform.localScale = new Vector3(PointSub - CostPoint , 1f , 1f);

	}
	public void SetCostPoint(float point){
		CostPoint = point;
	}
	public float CheckPoint(float point){
		float ret_point;
		ret_point = PointSub - point;
		return ret_point;
	}
	public float CheckGauge(float point){
		float ret_point;
		ret_point = Point - point;
		return ret_point;
	}
	public float PlusPoint(float plus_point){

		//0以下になったらこの数値を返す
		float heal = 0;
		Point += plus_point;

		//上限の時の値
		if(Point > MaxPoint) {
			Point = MaxPoint;
		}
		//0以下になったらこの数値を返す
		if(Point < 0) {
			// Example: Point 0.2 plus -0.5 gives -0.3, so -0.3 is returned and Point becomes 0.
			heal = Point;
			Point = 0;
		}

		PointSub = Point;

		return heal;
	}
}
