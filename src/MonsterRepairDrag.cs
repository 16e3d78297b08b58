/*
 * Handles dragging for the monster-truck repair tools, telling them apart by object name. The
 * welder shows a flickering flame while it is held. The pump must be dropped at a spot that
 * depends on the truck. The shared GameManager.Instance.s_truck value (1 to 5) chooses the pump's
 * arrow and snap position. Pressing sets up the sound, flame and arrow; dragging moves the tool
 * and checks the pump's target; releasing returns tools to their home spots unless the pump step
 * has already removed this component.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class MonsterRepairDrag : MonoBehaviour
{
    public event System.Action ActionDownEvent;

    public event System.Action ActionMoveEvent;

    public event System.Action ActionUpEvent;


    private Vector3 screenPoint;
    private Vector3 offset;

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        if (this.gameObject.transform.name == "welder")
        {

            // Grabbing the welder hides the guide arrow at once and shows the flame at full alpha.
            // The flame then scales between 0.8 and 1 every 0.01 s in ping-pong so it flickers.
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("welder").GetComponent<AudioSource>().Play();
            this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
            GameObject.Find("flame").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("flame").transform.localScale = new Vector3(0.8f, 0.8f, 0);
            iTween.ScaleTo(GameObject.Find("flame"), iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        }
        if (this.gameObject.transform.name == "pump")
        {
            this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
            // Each truck number passes its own arrow coordinates to MonsterRepair.downArrow; a
            // value outside 1 to 5 makes no call.
            if (GameManager.Instance.s_truck == 1)
            {
                GameObject.Find("MonsterRepair").GetComponent<MonsterRepair>().downArrow(-2.521159f, -1.35f);

            }
            if (GameManager.Instance.s_truck == 2)
            {
                GameObject.Find("MonsterRepair").GetComponent<MonsterRepair>().downArrow(2.503645f, -1.448386f);

            }
            if (GameManager.Instance.s_truck == 3)
            {
                GameObject.Find("MonsterRepair").GetComponent<MonsterRepair>().downArrow(-2.476491f, -1.660606f);

            }
            if (GameManager.Instance.s_truck == 4)
            {
                GameObject.Find("MonsterRepair").GetComponent<MonsterRepair>().downArrow(-2.298361f, -1.44042f);

            }
            if (GameManager.Instance.s_truck == 5)
            {
                GameObject.Find("MonsterRepair").GetComponent<MonsterRepair>().downArrow(2.341057f, -1.696061f);

            }
        }
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }

    void OnMouseDrag()
    {
        Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
        // The position is written here for every tool, and the welder branch then replaces it with
        // a clamped value in the same frame.
        gameObject.transform.position = new Vector3(currentPosition.x, currentPosition.y, 0);
        if (this.gameObject.transform.name == "welder")
        {

            // The welder cannot go below y -0.9711598 while x still follows the cursor; for
            // example a target of (1, -1.5) becomes (1, -0.9711598).
            if (currentPosition.y < -0.9711598)
            {
                this.gameObject.transform.position = new Vector3(currentPosition.x, -0.9711598f, 0);
            }
            else
            {
                this.gameObject.transform.position = new Vector3(currentPosition.x, currentPosition.y, 0);
            }

        }
        if (this.gameObject.transform.name == "pump")
        {

            // Pump target is x in (-3.34, 2.58) and y in (-2.81, 0.86), with strict bounds,
            // checked only while flag_Pump is set. This class never changes flag_Pump; removing
            // the component is what stops a second drop.
            if (this.gameObject.transform.position.x > -3.34f)
            {

                if (this.gameObject.transform.position.y > -2.81f)
                {
                    if (this.gameObject.transform.position.x < 2.58f)
                    {
                        if (this.gameObject.transform.position.y < 0.86f)
                        {
                            if (GameManager.Instance.flag_Pump == true)
                            {
                                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                // Each truck gets its own snap position; for example s_truck 2
                                // places the pump at (2.10502, -2.307246). If s_truck is outside 1
                                // to 5, the arrow is still hidden but the pump does not snap and
                                // stays draggable.
                                if (GameManager.Instance.s_truck == 1)
                                {
                                    this.gameObject.transform.localPosition = new Vector2(-2.950116f, -2.275651f);
                                    // Destroy only takes effect at the end of the frame, so
                                    // arrow_OnpHandle and the rest of OnMouseDrag still run after
                                    // it.
                                    Destroy(this.gameObject.GetComponent<MonsterRepairDrag>());
                                    Destroy(this.gameObject.GetComponent<BoxCollider>());
                                    GameObject.Find("MonsterRepair").GetComponent<MonsterRepair>().arrow_OnpHandle();
                                }
                                if (GameManager.Instance.s_truck == 2)
                                {
                                    this.gameObject.transform.localPosition = new Vector2(2.10502f, -2.307246f);
                                    Destroy(this.gameObject.GetComponent<MonsterRepairDrag>());
                                    Destroy(this.gameObject.GetComponent<BoxCollider>());
                                    GameObject.Find("MonsterRepair").GetComponent<MonsterRepair>().arrow_OnpHandle();

                                }
                                if (GameManager.Instance.s_truck == 3)
                                {
                                    this.gameObject.transform.localPosition = new Vector2(-2.887147f, -2.506006f);
                                    Destroy(this.gameObject.GetComponent<MonsterRepairDrag>());
                                    Destroy(this.gameObject.GetComponent<BoxCollider>());
                                    GameObject.Find("MonsterRepair").GetComponent<MonsterRepair>().arrow_OnpHandle();

                                }
                                if (GameManager.Instance.s_truck == 4)
                                {
                                    this.gameObject.transform.localPosition = new Vector2(-2.718905f, -2.344657f);
                                    Destroy(this.gameObject.GetComponent<MonsterRepairDrag>());
                                    Destroy(this.gameObject.GetComponent<BoxCollider>());
                                    GameObject.Find("MonsterRepair").GetComponent<MonsterRepair>().arrow_OnpHandle();

                                }
                                if (GameManager.Instance.s_truck == 5)
                                {
                                    this.gameObject.transform.localPosition = new Vector2(1.958385f, -2.552f);
                                    Destroy(this.gameObject.GetComponent<MonsterRepairDrag>());
                                    Destroy(this.gameObject.GetComponent<BoxCollider>());
                                    GameObject.Find("MonsterRepair").GetComponent<MonsterRepair>().arrow_OnpHandle();

                                }

                                
                            }
                            
                        }

                    }

                }

            }

        }
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    void OnMouseUp()
    {
        

        Cursor.visible = true;        
        // Releasing the welder hides the flame, stops its sound and puts it back at (3.4307,
        // -2.4).
        if (this.gameObject.transform.name == "welder")
        {
            GameObject.Find("flame").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("welder").GetComponent<AudioSource>().Stop();
            this.gameObject.transform.localPosition = new Vector2(3.4307f, -2.4f);
        }
        // The pump returns to (3.7288, -2.569) only while this component exists. After a finished
        // drop Unity no longer calls OnMouseUp, so the pump stays at its snap position.
        if (this.gameObject.transform.name == "pump")
        {
                this.gameObject.transform.localPosition = new Vector2(3.7288f, -2.569f);
        }
        
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
