/*
 * Shows or hides a menu: Turn switches the next, back and sound objects together and fades this
 * sprite out while open. Clicking this object flips the state, and while open, Update closes it on
 * any click whose ray misses or hits an object not tagged caca.
 */
using UnityEngine;

public class menuSwitch : MonoBehaviour {
    public GameObject prawa;
    bool prawaWlaczona = false;
    public Camera cam;
    RaycastHit hit;
    RaycastHit[] hits;
    Ray ray;
    tk2dSprite spr;
    bool clickable = true;

    public GameObject next;
    public GameObject back;
    public GameObject sound;

    void Awake()
    {
        // The parent's Camera overrides any inspector value; Update casts click rays through it.
        cam = transform.parent.GetComponent<Camera>();
        spr = GetComponent<tk2dSprite>();

    }


    public void Turn(bool b)
    {
        next.SetActive(b);
        back.SetActive(b);
        sound.GetComponent<soundSwitch>().TurnOn(b);
        prawaWlaczona = b;
        if (b)
        {
            // Open makes this sprite fully transparent; closed shows it at alpha 160.
            spr.color = new Color32(110,110,110,0);
            clickable = false;
        }
        else
        {
            spr.color = new Color32(110, 110, 110, 160);
            clickable = true;
        }
    }


    void OnMouseDown()
    {
        if (prawaWlaczona)
        {
            Turn(false);
        }
        else
        {
            Turn(true);
        }
        
    }

	// Update is called once per frame
	void Update () {
        if(prawaWlaczona == true)
        {
            if (Input.GetMouseButtonDown(0))
            {
                ray = cam.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit, 5000.0f))
                {
                    if (hit.transform.tag=="caca")
                    {
                        // Re-applies the open state, so the menu stays up.
                        Turn(true);
                    }
                    else
                    {
                        Turn(false);
                    }
                }
                else
                {
                    Turn(false);
                }
            }
        }
	}
}
