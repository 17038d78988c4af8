using UnityEngine;

/// <summary>
/// While the mouse drags the object it follows the pointer and keeps its depth. The steps remove
/// this component to take the tool back from the player.
/// </summary>
public class Drag : MonoBehaviour
{
    void OnMouseDrag()
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        transform.position = new Vector3(point.x, point.y, transform.position.z);
    }
}
