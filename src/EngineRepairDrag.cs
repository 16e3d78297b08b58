/*
 * Drives the engine-repair tools, telling each draggable object apart by its name and doing
 * different work per name on press, drag and release. Pressing raises the tool's sorting order and
 * passes that tool's target coordinates to the EngineRepair object's downArrow. Dragging follows
 * the cursor. Once a tool enters its target rectangle while its GameManager flag is set, the code
 * hides the arrow, snaps the tool or finishes the step, and calls the next EngineRepair method. It
 * then removes its own drag component and collider so the tool can no longer be grabbed. Releasing
 * sends unfinished tools back to a home spot.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class EngineRepairDrag : MonoBehaviour
{
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;


    private Vector3 screenPoint;
    private Vector3 offset;

    void OnMouseDown()
    {
        // The grab offset keeps the tool in the same place relative to the cursor instead of
        // snapping its centre onto the cursor.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        
        if (this.gameObject.transform.name == "blower")
        {
            // Sorting order 50 draws the held tool over sprites that have lower orders.
            this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
            // Each tool passes its own fixed coordinate pair to EngineRepair.downArrow. Objects
            // named EngineRepair, welder, next_btn and flame must exist, because the
            // GameObject.Find results are used without checks.
            GameObject.Find("EngineRepair").GetComponent<EngineRepair>().downArrow(0.3490195f, 2.511004f);


        }
        if (this.gameObject.transform.name == "welder")
        {
            GameObject.Find("welder").GetComponent<AudioSource>().Play();
            GameObject.Find("next_btn").GetComponent<AudioSource>().Play();
            this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
            GameObject.Find("EngineRepair").GetComponent<EngineRepair>().downArrow(0.3306112f, 1.093553f);
            GameObject.Find("flame").transform.localScale = new Vector3(0.8f, 0.8f, 0);
            // Scaling the flame between 0.8 and 1 every 0.01 s in ping-pong makes it flicker while
            // the welder is held.
            iTween.ScaleTo(GameObject.Find("flame"), iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            
        }
        if (this.gameObject.transform.name == "oil_bottle")
        {
            this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
            GameObject.Find("EngineRepair").GetComponent<EngineRepair>().downArrow(1.7024f, 2.2479f);

        }
        if (this.gameObject.transform.name == "water_bottle")
        {
            this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
            GameObject.Find("EngineRepair").GetComponent<EngineRepair>().downArrow(-0.87155f, -0.5413198f);
        
        }
        if (this.gameObject.transform.name == "wire1")
        {
            this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
            GameObject.Find("EngineRepair").GetComponent<EngineRepair>().downArrow(-0.94f, 1.17f);
 
        }
        if (this.gameObject.transform.name == "wire2")
        {
            this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
            GameObject.Find("EngineRepair").GetComponent<EngineRepair>().downArrow(-1.59845f , 2.24303f);
            
        }
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }

    /// <summary>
    /// The tool follows the cursor, and then its new world position is tested against a rectangle
    /// for that tool. All bounds are strict, so a position exactly on an edge does not count.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
        gameObject.transform.position = new Vector3(currentPosition.x, currentPosition.y, 0);


        if (this.gameObject.transform.name == "blower")
        {

            // Blower target is x between -2.27 and 2.57 and y between -1.25 and 1.82; for example
            // (0, 0) is inside and (0, 2) is not.
            if(this.gameObject.transform.position.x > -2.27f)
            {

                if(this.gameObject.transform.position.y > -1.25f)
                {
                    if(this.gameObject.transform.position.x < 2.57f)
                    {
                        if (this.gameObject.transform.position.y < 1.82f)
                        {
                            // flag_ForEObjects gates this step and is set to false on completion,
                            // so the blower cannot finish twice.
                            if (GameManager.Instance.flag_ForEObjects == true)
                            {
                                Debug.Log("Rect for Truck Engine");
                                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                // Each drag event inside the rectangle removes 0.03 alpha from the
                                // dust, so dust at full alpha needs about 34 events (1 / 0.03).
                                // Unity fires OnMouseDrag every frame while the button is held, so
                                // holding still inside the rectangle also cleans.
                                if (GameObject.Find("dust").GetComponent<tk2dSprite>().color.a > 0)
                                {
                                    GameObject.Find("air_p").GetComponent<ParticleSystem>().Play();
                                    Debug.Log("Yes in Rect of dust in if  condition ");
                                    GameObject.Find("dust").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("dust").GetComponent<tk2dSprite>().color.a - 0.03f);
                                }
                                else
                                {
                                    Debug.Log("Now dust cleaned");
                                    GameObject.Find("air_p").GetComponent<ParticleSystem>().Stop();
                                    GameObject.Find("sstar5").GetComponent<ParticleSystem>().Play();
                                    GameObject.Find("sstar5").GetComponent<AudioSource>().Play();
                                    // Destroy only takes effect at the end of the frame, so the
                                    // rest of this method still runs for this last drag, including
                                    // ActionMoveEvent.
                                    GameManager.Instance.flag_ForEObjects = false;
                                    GameObject.Find("EngineRepair").GetComponent<EngineRepair>().move_BlowerOutside();
                                    Destroy(this.gameObject.GetComponent<EngineRepairDrag>());
                                    Destroy(this.gameObject.GetComponent<BoxCollider>());
                                }

                            }
                            
                        }

                    }

                }

            }

        }
        if (this.gameObject.transform.name == "oil_bottle")
        {
            // Oil target is x in (0.66, 2.33) and y in (0.88, 2.22).
            if (this.gameObject.transform.position.x > 0.66f)
            {

                if (this.gameObject.transform.position.y > 0.88f)
                {
                    if (this.gameObject.transform.position.x < 2.33f)
                    {
                        if (this.gameObject.transform.position.y < 2.22f)
                        {
                            if (GameManager.Instance.flag_ForOilBottle == true)
                            {
                                Debug.Log("Rect for Oil");
                                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                // The bottle snaps to one fixed local position, wherever it
                                // entered the rectangle, before move_RotateOilBottle is called.
                                this.gameObject.transform.localPosition = new Vector2(1.0659f, 1.5176f);
                                GameManager.Instance.flag_ForOilBottle = false;
                                GameObject.Find("EngineRepair").GetComponent<EngineRepair>().move_RotateOilBottle();
                                Destroy(this.gameObject.GetComponent<EngineRepairDrag>());
                                Destroy(this.gameObject.GetComponent<BoxCollider>());
                                
                                
                            }
                        }

                    }

                }

            }

        }
        if (this.gameObject.transform.name == "water_bottle")
        {
            // Water target is x in (-2.54, -0.23) and y in (-2.22, -0.05).
            if (this.gameObject.transform.position.x > -2.54f)
            {

                if (this.gameObject.transform.position.y > -2.22f)
                {
                    if (this.gameObject.transform.position.x < -0.23f)
                    {
                        if (this.gameObject.transform.position.y < -0.05f)
                        {
                            if (GameManager.Instance.flag_ForWaterBottle == true)
                            {
                                Debug.Log("Rect for water");
                                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                this.gameObject.transform.localPosition = new Vector2(-1.741067f, -1.341979f);
                                GameManager.Instance.flag_ForWaterBottle = false;
                                GameObject.Find("EngineRepair").GetComponent<EngineRepair>().move_RotatewaterBottle();
                                Destroy(this.gameObject.GetComponent<EngineRepairDrag>());
                                Destroy(this.gameObject.GetComponent<BoxCollider>());
                            }
                        }

                    }

                }

            }
        }
        // Both wires share one rectangle, x in (-2.71, -0.07) and y in (-0.35, 1.99). The step
        // that runs depends on counter_ForWires, not on which wire is held.
        if (this.gameObject.transform.name == "wire1" || this.gameObject.transform.name == "wire2")
        {
            if (this.gameObject.transform.position.x > -2.71f)
            {

                if (this.gameObject.transform.position.y > -0.35f)
                {
                    if (this.gameObject.transform.position.x < -0.07f)
                    {
                        if (this.gameObject.transform.position.y < 1.99f)
                        {
                            if (GameManager.Instance.flag_ForTerminals == true)
                            {
                                Debug.Log("Rect for Terminals");
                                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                                // A value of 0 places the wire and calls move_wire2Inside; 1
                                // places it elsewhere and calls wires_Connected. This method never
                                // changes the counter, but the second check reads it after
                                // move_wire2Inside returns, so it sees any change that call makes.
                                if (GameManager.Instance.counter_ForWires == 0)
                                {
                                    this.gameObject.transform.localPosition = new Vector2(-0.989f, 0.6248f);
                                    GameManager.Instance.flag_ForWaterBottle = false;
                                    GameObject.Find("EngineRepair").GetComponent<EngineRepair>().move_wire2Inside();
                                    Destroy(this.gameObject.GetComponent<EngineRepairDrag>());
                                    Destroy(this.gameObject.GetComponent<BoxCollider>());
                                }
                                if (GameManager.Instance.counter_ForWires == 1)
                                {
                                    this.gameObject.transform.localPosition = new Vector2(-1.593f, 1.5546f);
                                    GameManager.Instance.flag_ForWaterBottle = false;
                                    GameObject.Find("EngineRepair").GetComponent<EngineRepair>().wires_Connected();
                                    Destroy(this.gameObject.GetComponent<EngineRepairDrag>());
                                    Destroy(this.gameObject.GetComponent<BoxCollider>());
                                    
                                }
                                // The component and collider are removed whenever the terminal
                                // flag is set and the wire is in range, even if the counter is
                                // neither 0 nor 1.
                                Destroy(this.gameObject.GetComponent<EngineRepairDrag>());
                                Destroy(this.gameObject.GetComponent<BoxCollider>());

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
        // The welder, blower and bottles return to the home spot (-3.96, -2.52) when let go. After
        // a step finishes, its EngineRepairDrag is destroyed, so Unity stops calling this method
        // and the tool stays where it was placed. Wires are never sent back.
        if (this.gameObject.transform.name == "welder" || this.gameObject.transform.name == "blower" || this.gameObject.transform.name == "oil_bottle" || this.gameObject.transform.name == "water_bottle")
        {
            this.gameObject.transform.localPosition = new Vector2(-3.960103f, -2.515777f);

        }
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
