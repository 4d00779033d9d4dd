/*
 * Draws a countdown label and six skinned buttons whose clicks only print to the console, and
 * tests every touch against the rectangle of the first button. The countdown starts at 20 seconds
 * and Update lowers it with no floor.
 */
using UnityEngine;
public class GUIGraphicsControlls : MonoBehaviour
{
    public GUIStyle titleStyletime;
    public GUISkin NewGUI;
    private float levelTime = 20f;
    /// <summary>
    /// Matches the first button's rectangle; it is computed once, from the screen size at the time
    /// the component is created.
    /// </summary>
    Rect btnForwardRect = new Rect(Screen.width * 0.89f, Screen.height * 0.83f, Screen.width * 0.09f, Screen.height * 0.16f);
    string textTime;
    // Use this for initialization
    void Start()
    {
        titleStyletime = new GUIStyle();
        // Integer division: a 1280-pixel-wide screen gives a font size of 40.
        titleStyletime.fontSize = Screen.width / 32;
        titleStyletime.normal.textColor = Color.blue;
        titleStyletime.alignment = TextAnchor.MiddleCenter;
        titleStyletime.fixedWidth = Screen.width;
    }

    // Update is called once per frame
    void Update()
    {
        levelTime -= Time.deltaTime;
    }
    void OnGUI()
    {
        GUI.skin = NewGUI;
        GUILayout.Button(" Time: " + (int)levelTime, titleStyletime);
        if (GUI.Button(new Rect(Screen.width * 0.89f, Screen.height * 0.83f, Screen.width * 0.09f, Screen.height * 0.16f), string.Empty, NewGUI.customStyles[0]))
        {
            print("race :(");
        }
        if (GUI.Button(new Rect(Screen.width * 0.76f, Screen.height * 0.87f, Screen.width * 0.09f, Screen.height * 0.12f), string.Empty, NewGUI.customStyles[1]))
        {
            print("Break :(");
        }
        if (GUI.Button(new Rect(Screen.width * 0.89f, Screen.height * 0.52f, Screen.width * 0.09f, Screen.height * 0.21f), string.Empty, NewGUI.customStyles[2]))
        {
            print("Tooglegear :(");
        }
        // Uses the same rectangle as the previous button, so the two are drawn on top of each
        // other.
        if (GUI.Button(new Rect(Screen.width * 0.89f, Screen.height * 0.52f, Screen.width * 0.09f, Screen.height * 0.21f), string.Empty, NewGUI.customStyles[3]))
        {
            print("GEARR:(");
        }

        if (GUI.Button(new Rect(Screen.width * 0.02f, Screen.height * 0.02f, Screen.width * 0.06f, Screen.height * 0.08f), string.Empty, NewGUI.customStyles[4]))
        {
            print("Cam  :(");
        }
        if (GUI.Button(new Rect(Screen.width * 0.92f, Screen.height * 0.02f, Screen.width * 0.06f, Screen.height * 0.08f), string.Empty, NewGUI.customStyles[5]))
        {
            print("pause :(");
        }

        // OnGUI can run several times per frame, so one touch may print more than once.
        foreach (Touch touch in Input.touches)
        {
            // Touch positions have their origin at the bottom-left, GUI rectangles at the top-left.
            Vector2 finger = new Vector2(touch.position.x, Screen.height - touch.position.y);
            // On a 720-pixel-high screen the rectangle covers y 597.6 to 712.8; a touch at y = 50
            // maps to 670 and falls inside it if x is also in range.
            if (btnForwardRect.Contains(finger))
            {
                print("you touch me ");
            }
        }

    }
}
