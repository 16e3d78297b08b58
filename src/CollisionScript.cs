/*
 * Fades weld-mark sprites while a welding collider overlaps them, and finishes each mark when its
 * alpha runs out. The object's own name, "collider" or "collider_ForEngine", decides which marks
 * it reacts to. Each physics step of overlap lowers the touched sprite's alpha by 0.01. When the
 * alpha reaches zero, the guide arrow for that mark on the current truck
 * (GameManager.Instance.s_truck) is hidden and the mark's BoxCollider is removed, so the trigger
 * stops firing for it.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollisionScript : MonoBehaviour
{
    void Start()
    {

    }

    /// <summary>
    /// Unity calls this once per physics step for each collider inside the trigger, so the fade
    /// speed follows the fixed timestep: starting from alpha 1, about 100 steps of contact clear a
    /// mark. The touched object must carry a tk2dSprite, since GetComponent's result is used
    /// directly.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        Debug.Log(this.gameObject.transform.name);
        if (this.gameObject.transform.name == "collider")
        {
            if (other.name == "c1")
            {
                // While the alpha is above zero the mark keeps fading; the first step at or below
                // zero runs the completion branch instead.
                if (other.GetComponent<tk2dSprite>().color.a > 0)
                {
                    Debug.Log("Yes Colliding");
                    // Building a new color resets RGB to white on every step, so only the alpha
                    // carries over from the old color.
                    other.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, other.GetComponent<tk2dSprite>().color.a - 0.01f);
                }
                else
                {
                    // Truck numbers 1 to 5 map c1 to the odd arrows, so s_truck 3 hides Arrow5.
                    // Any other value hides no arrow but still completes the mark.
                    if (GameManager.Instance.s_truck == 1)
                    {
                        GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    }
                    if (GameManager.Instance.s_truck == 2)
                    {
                        GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    }
                    if (GameManager.Instance.s_truck == 3)
                    {
                        GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    }
                    if (GameManager.Instance.s_truck == 4)
                    {
                        GameObject.Find("Arrow7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    }
                    if (GameManager.Instance.s_truck == 5)
                    {
                        GameObject.Find("Arrow9").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    }
                    // Removing the collider ends the OnTriggerStay calls for this mark, so the
                    // completion branch runs once per mark.
                    Destroy(other.GetComponent<BoxCollider>());
                    Debug.Log("Now Complete Welding");
                }
            }
            if (other.name == "c3")
            {
                if (other.GetComponent<tk2dSprite>().color.a > 0)
                {
                    Debug.Log("Yes Colliding");
                    other.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, other.GetComponent<tk2dSprite>().color.a - 0.01f);
                }
                else
                {
                    // For c3 the same truck numbers pick the even arrows: s_truck 2 hides Arrow4
                    // and 5 hides Arrow10.
                    if (GameManager.Instance.s_truck == 1)
                    {
                        GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    }
                    if (GameManager.Instance.s_truck == 2)
                    {
                        GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    }
                    if (GameManager.Instance.s_truck == 3)
                    {
                        GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    }
                    if (GameManager.Instance.s_truck == 4)
                    {
                        GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    }
                    if (GameManager.Instance.s_truck == 5)
                    {
                        GameObject.Find("Arrow10").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    }
                    Destroy(other.GetComponent<BoxCollider>());
                    Debug.Log("Now Complete Welding");
                }
            }

        	
        }
        // The engine collider only handles a mark named crack, and finishing it hides no arrow.
        if(this.gameObject.transform.name == "collider_ForEngine")
        {
            if (other.name == "crack")
            {
                if (other.GetComponent<tk2dSprite>().color.a > 0)
                {
                    Debug.Log("Yes Colliding");
                    other.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, other.GetComponent<tk2dSprite>().color.a - 0.01f);
                }
                else
                {                                       
                    Destroy(other.GetComponent<BoxCollider>());
                    Debug.Log("Now Complete Welding");
                }
            }
        }

    }

    void Update()
    {
        
    }
}
