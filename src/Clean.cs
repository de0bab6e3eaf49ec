/*
 * Tracks a mouse or touch drag and derives its length, angle and midpoint in world space. A press
 * sets state to 1 and parents a new marker object at the press point. While state is 1, InTouch
 * measures from that marker to the current pointer each frame. A release resets state and destroys
 * the marker.
 */
using UnityEngine;

public class Clean : MonoBehaviour
{

    private const float LINE_THICKNESS = 10f;
    public Camera camera;

    public static bool flg_drawline = false;

    private Vector3 CreateModelPos = Vector3.zero;
    private float Scale = 0;
    private float Angle = 0;

    private GameObject touch_pos_object;
    public bool touch_flg;

    public SoundManager sound_manager;

    private Transform target;

    private int state;//フリックした状態を管理

    void Start()
    {
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            state = 1;
            MouseButtonDown();

        }
        if (Input.GetMouseButtonUp(0))
        {
            state = 0;
            MouseButtonUp();

        }

        // This runs after the release check, so on the frame the button goes up state is already 0
        // and the marker is no longer read.
        if (state == 1)
        {
            InTouch();
        }
    }

    public void MouseButtonDown()
    {
        touch_flg = true;

        Scale = 0;

        Vector3 mouse_pos = Input.mousePosition;
        Vector3 worldpos = this.camera.ScreenToWorldPoint(mouse_pos);

        // Every press creates a new marker child that holds the world-space start point of the
        // drag; the release destroys it.
        touch_pos_object = new GameObject("TouchPosition");

        touch_pos_object.transform.position = worldpos;
        touch_pos_object.transform.parent = gameObject.transform;
   
    }

    public void MouseButtonUp()
    {
        Destroy(touch_pos_object);
    }

    public void InTouch()
    {
        flg_drawline = false;

         if (touch_flg == false)
        {
            return;
        }

        Vector3 now_pos = camera.ScreenToWorldPoint(Input.mousePosition);

        // Planar distance that ignores z; for example, a marker at (0,0) and a pointer at (3,4)
        // give Scale 5.
        float result_scale = Mathf.Sqrt((touch_pos_object.transform.position.x - now_pos.x) * (touch_pos_object.transform.position.x - now_pos.x) +
                                        (touch_pos_object.transform.position.y - now_pos.y) * (touch_pos_object.transform.position.y - now_pos.y));

        Scale = result_scale;

        Vector3 relative_pos = now_pos - touch_pos_object.transform.position;

        // Vector3.Angle returns 0 to 180 degrees, so the sign comes from y: a drag toward (1,-1)
        // gives -45.
        Angle = Vector3.Angle(new Vector3(1, 0, 0), relative_pos);

        if (relative_pos.y < 0)
        {
            Angle = -Angle;
        }

	    // Midpoint between the press point and the current pointer.
	    CreateModelPos = touch_pos_object.transform.position + relative_pos / 2;

    }
}
