using UnityEngine;

// 3次ベジェ曲線 class
public class Bezier {
	
	Vector3 p0;
	Vector3 p1;
	Vector3 p2;
	Vector3 p3;
	
	/// <summary>
	/// The handles are offsets: startHandle from start, endHandle from end.
	/// </summary>
	public Bezier (Vector3 start, Vector3 startHandle, Vector3 endHandle, Vector3 end) {
		p0 = start;
		p1 = start + startHandle;
		p2 = end + endHandle;
		p3 = end;
	}
	
	// t(0~1)での曲線上の点
	public Vector3 GetPointAtTime (float t) {
		float u = 1 - t;
		return p0 * (u * u * u) + p1 * (3 * u * u * t) + p2 * (3 * u * t * t) + p3 * (t * t * t);
	}
}
