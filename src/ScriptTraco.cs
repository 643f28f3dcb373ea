/*
 * Scrolls this object left at the same 0.05 units per frame as the other scrolling scripts, but
 * only when the ControlClass on "_GMMenu" has Scroll set.
 */
using UnityEngine;

public class ScriptTraco : MonoBehaviour
{
    GameObject gameControlClass;
    ControlClass control;
    Vector3 velocidade;

    void Start()
    {
        gameControlClass = GameObject.Find("_GMMenu");
        control = gameControlClass.GetComponent(typeof(ControlClass)) as ControlClass;

        if (control.Scroll)
        {
            // The object starts at x = 4.7, between the starting x of ScriptSustenido (4) and
            // ScriptNota (5).
            this.gameObject.transform.position = new Vector3(4.7f, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
            velocidade = new Vector3(-0.05f, 0, 0);
        }
        else
            velocidade = new Vector3(0, 0, 0);
    }

    // Update is called once per frame
    void Update() {

        this.gameObject.transform.position = this.gameObject.transform.position + velocidade;

    }
}
