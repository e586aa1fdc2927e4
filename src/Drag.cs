/*
 * Lets the player drag a sprite with the mouse and, for the object named Spoon, runs a two-stage
 * interaction driven by GameManager's Spoon1 and Spoon2 flags. Press raises the spoon's draw order
 * and moves the Furnace arrow. Dragging into the first target rectangle shrinks Layer1 and clears
 * Spoon1. The second rectangle locks the spoon in place and clears Spoon2. Releasing while a flag
 * is still set snaps the spoon back to its recorded start. The three events fire after this logic.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so this
/// collider is required.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour {
    private Vector3 screenPoint;
    /// <summary>
    /// Distance from the grab point to the object's origin, so the object does not jump to centre
    /// itself on the cursor.
    /// </summary>
    private Vector3 offset;

    /// <summary>
    /// Local position and sorting order recorded at Start, restored on release so a spoon dropped
    /// outside its target returns home.
    /// </summary>
    public Vector3 Pos;
    public int Sort;

    void Start() {
        Pos = transform.localPosition;
        Sort = GetComponent<SpriteRenderer>().sortingOrder;
    }

    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    void OnMouseDown() {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        // If both flags are set, both blocks run and the second downArrow call sets the arrow's
        // final position.
        if (gameObject.transform.name == "Spoon" && GameManager.Instance.Spoon1 == true){
            GameObject.Find("Furnace").GetComponent<Furnace>().downArrow(-8.256864f, 0.5945807f);
            // Sorting orders 50 and 51 draw the spoon and SpoonL above the rest of the scene while
            // it is held.
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
            GameObject.Find("SpoonL").GetComponent<SpriteRenderer>().sortingOrder = 51;
        }

        if (gameObject.transform.name == "Spoon" && GameManager.Instance.Spoon2 == true)
        {
            GameObject.Find("Furnace").GetComponent<Furnace>().downArrow(-4.388966f, 0.3997942f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
            GameObject.Find("SpoonL").GetComponent<SpriteRenderer>().sortingOrder = 51;

        }
        if (ActionDownEvent != null)
            ActionDownEvent();
    }

    void OnMouseDrag() {
        Vector3 screenSpace = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(screenSpace) + offset;
        // Z is forced to 0 so the dragged object stays on the 2D plane whatever depth
        // ScreenToWorldPoint returns.
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);


        if (gameObject.transform.name == "Spoon")
        {
            // First target rectangle: x between -9.48 and -6.88, y between -0.52 and 0.34, all
            // bounds exclusive. It does not overlap the second rectangle, so one drag event
            // triggers at most one stage.
            if (gameObject.transform.position.x > -9.48f)
            {
                if (gameObject.transform.position.y > -0.52f)
                {
                    if (gameObject.transform.position.x < -6.88f)
                    {
                        if (gameObject.transform.position.y < 0.34f && GameManager.Instance.Spoon1 == true)
                        {
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                            // Shrinks Layer1 by 0.3 on each axis per completed stage, for example
                            // from a scale of 1.0 to 0.7.
                            GameObject.Find("Layer1").transform.localScale = new Vector2(GameObject.Find("Layer1").transform.localScale.x - 0.3f, GameObject.Find("Layer1").transform.localScale.y - 0.3f);
                            GameObject.Find("SpoonL").transform.localScale = new Vector3(1f, 1f, 1f);
                            GameObject.Find("Furnace").GetComponent<Furnace>().NextSpoon();
                            // Clearing the flag makes this stage fire once, since the check above
                            // requires Spoon1 to be true.
                            GameManager.Instance.Spoon1 = false;
                        }
                    }
                }
            }
        }

        if (gameObject.transform.name == "Spoon")
        {
            // Second target rectangle: x between -5.76 and -2.86, y between -1.12 and 0.88.
            if (gameObject.transform.position.x > -5.76f)
            {
                if (gameObject.transform.position.y > -1.12f)
                {
                    if (gameObject.transform.position.x < -2.86f)
                    {
                        if (gameObject.transform.position.y < 0.88f && GameManager.Instance.Spoon2 == true)
                        {
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
                            GameObject.Find("SpoonL").GetComponent<SpriteRenderer>().sortingOrder = 4;
                            // Removing this component and the collider stops any further mouse
                            // input on the spoon. The removal is deferred to the end of the frame,
                            // so the rest of this method, including ActionMoveEvent, still runs.
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            // Sets the spoon's final local position and leaves it fixed there.
                            gameObject.transform.localPosition = new Vector3(-3.99f, 0f, 0f);
                            GameObject.Find("Furnace").GetComponent<Furnace>().SpoonWork();
                            GameManager.Instance.Spoon2 = false;
                        }
                    }
                }
            }
        }
        if (ActionMoveEvent != null)
            ActionMoveEvent();
    }

    void OnMouseUp() {
        Cursor.visible = true;
        // Snaps back only while a stage is still pending. Once its flag is cleared by a successful
        // drop, the spoon keeps its new position.
        if (gameObject.transform.name == "Spoon" && GameManager.Instance.Spoon1 == true)
        {
            GameObject.Find("Furnace").GetComponent<Furnace>().downArrow(-8.576054f, -1.584368f);
            gameObject.transform.localPosition = Pos;
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            // Sorting order 11 for SpoonL applies after release, replacing the 51 used while the
            // spoon is held.
            GameObject.Find("SpoonL").GetComponent<SpriteRenderer>().sortingOrder = 11;
        }

        if (gameObject.transform.name == "Spoon" && GameManager.Instance.Spoon2 == true)
        {
            GameObject.Find("Furnace").GetComponent<Furnace>().downArrow(-8.576054f, -1.584368f);
            gameObject.transform.localPosition = Pos;
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            GameObject.Find("SpoonL").GetComponent<SpriteRenderer>().sortingOrder = 11;
        }
        // Each event is null-checked because invoking an event with no subscribers throws.
        if (ActionUpEvent != null)
            ActionUpEvent();
    }
}
