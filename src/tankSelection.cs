/*
 * Moves this object between five markers found by name, Cube1 to Cube5, with clickCount choosing
 * the marker. The next and prev buttons drawn in OnGUI step clickCount within 1 to 5. Update eases
 * the position toward the chosen marker and copies its rotation at once.
 */
using UnityEngine;

public class tankselection : MonoBehaviour {
    public GUIStyle prev;
    public GUIStyle next;
    int clickCount = 1;
    int increment = 30;
    GameObject cube1, cube2, cube3, cube4, cube5;

    void Start()
    {

        cube1 = GameObject.Find("Cube1");
        cube2 = GameObject.Find("Cube2");
        cube3 = GameObject.Find("Cube3");
        cube4 = GameObject.Find("Cube4");
        cube5 = GameObject.Find("Cube5");



    }

    void Update()
    {

        print(clickCount + "caseeeee");
        switch (clickCount)
        {
            // Lerping by Time.deltaTime covers that fraction of the remaining gap each frame. At
            // 10 units away and 0.02 s per frame it moves 0.2, so the approach slows as it nears.
            case 1: transform.position = Vector3.Lerp(transform.position, cube1.transform.position, Time.deltaTime);
                transform.localEulerAngles = cube1.transform.localEulerAngles;
                break;
            case 2: transform.position = Vector3.Lerp(transform.position, cube2.transform.position, Time.deltaTime);
              transform.localEulerAngles = cube2.transform.localEulerAngles;
                break;

            case 3: transform.position = Vector3.Lerp(transform.position, cube3.transform.position, Time.deltaTime);
               transform.localEulerAngles = cube3.transform.localEulerAngles;
                break;

            case 4:
                transform.localEulerAngles = cube4.transform.localEulerAngles;
                transform.position = Vector3.Lerp(transform.position, cube4.transform.position, Time.deltaTime);
                break;

            case 5:
                transform.localEulerAngles = cube5.transform.localEulerAngles;
                transform.position = Vector3.Lerp(transform.position, cube5.transform.position, Time.deltaTime);
                break;

        }
    }

    void OnGUI()
    {
        print(clickCount + "=========");
        // Next shows only while clickCount is at most 4, so the count tops out at 5. On a
        // 1280-wide screen the button sits near x 1113 and is a square about 85 px wide.
        if (clickCount <= 4)
            if (GUI.Button(new Rect(Screen.width / 1.15f, Screen.height / 1.85f, Screen.width / 15, Screen.width / 15), "", next))
            {
                clickCount++;

            }

        // Prev shows only while clickCount is above 1, which keeps the lower bound at 1.
        if (clickCount > 1)
            if (GUI.Button(new Rect(Screen.width / 9.2f, Screen.height / 1.85f, Screen.width / 15, Screen.width / 15), "	", prev))
            {

                if (increment <= -360)
                {
                    increment = 0;
                }

                clickCount--;
            }
    }

}
