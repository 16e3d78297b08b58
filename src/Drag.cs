/*
 * Lets the mouse drag an object across the XY plane with the grab point kept under the cursor, and
 * raises press, move and release events for any listeners.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;


    private Vector3 screenPoint;
    private Vector3 offset;

    void OnMouseDown()
    {
        // Storing the gap between the object and the cursor at press time stops the object from
        // jumping its centre onto the cursor when dragging starts.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
            
        
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }

    void OnMouseDrag()
    {

        Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

            Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
        
        

        // Z is pinned to 0 so the dragged object stays on the sprite plane.
        gameObject.transform.position = new Vector3(currentPosition.x, currentPosition.y, 0);
        
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    void OnMouseUp()
    {
        

        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
