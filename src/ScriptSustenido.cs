/*
 * Scrolls this object left by 0.05 units per frame when the "_GMMenu" ControlClass has Scroll set,
 * and otherwise leaves it still.
 */
using UnityEngine;

public class ScriptSustenido : MonoBehaviour {
    GameObject gameControlClass;
    ControlClass control;
    Vector3 velocidade;

    void Start()
    {
        gameControlClass = GameObject.Find("_GMMenu");
        control = gameControlClass.GetComponent(typeof(ControlClass)) as ControlClass;

        if (control.Scroll)
        {
            // The object starts at x = 4, one unit right of where ScriptNota places its note, and
            // keeps its y and z.
            this.gameObject.transform.position = new Vector3(4, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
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
