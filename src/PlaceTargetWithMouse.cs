/*
 * Walks an object through up to four waypoints: each frame it picks the waypoint for
 * current_wp_num, advances once the object is within 15 units of it, and sends that waypoint's
 * transform to the object's SetTarget handler whenever a mouse ray hits a collider.
 */
using UnityEngine;

public class PlaceTargetWithMouse : MonoBehaviour
{
    public GameObject setTargetOn;
    public Save_score saves;
    public GameObject current_target;
    /// <summary>
    /// Length of the waypoint loop; with used_wp 3 the order is 1, 2, 3, then back to 1.
    /// </summary>
    public int used_wp;
    public int current_wp_num = 1;
    public GameObject w1;
    public GameObject w2;
    public GameObject w3;
    public GameObject w4;
    public float surfaceOffset = 1.5f;

    void Update()
    {
        // A number outside 1 to 4 keeps the previous current_target.
        if (current_wp_num == 1)
        {
            current_target = w1;
        }
        if (current_wp_num == 2)
        {
            current_target = w2;
        }
        if (current_wp_num == 3)
        {
            current_target = w3;
        }
        if (current_wp_num == 4)
        {
            current_target = w4;
        }
        float distance = Vector3.Distance(current_target.transform.position, setTargetOn.transform.position);

        if (distance < 15)
        {
            if (current_wp_num < used_wp)
            {
                current_wp_num += 1;
            }
            else
            {
                current_wp_num = 1;
            }
        }
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        // The hit point is not used, so any collider under the cursor triggers the send.
        if (Physics.Raycast(ray, out hit) && setTargetOn != null)
        {
            // Set wp target to target
            setTargetOn.SendMessage("SetTarget", current_target.transform);
        }

    }
}
