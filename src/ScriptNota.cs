/*
 * Moves this note left each frame while the "_GMMenu" ControlClass has Scroll set. Once x reaches
 * -5 it passes 4 to setNumeroNotaTocada on the "_GM" ScriptGerarNota, then calls DestroieRenova.
 */
using UnityEngine;

public class ScriptNota : MonoBehaviour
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
            // With Scroll on, the note starts at x = 5 and keeps its y and z. With it off,
            // velocidade is zero and the note never moves.
            this.gameObject.transform.position = new Vector3(5, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
            velocidade = new Vector3(-0.05f, 0, 0);
        }
        else
            velocidade = new Vector3(0, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {
        this.gameObject.transform.position = this.gameObject.transform.position + velocidade;
        // The step is per frame, not per second, so going from 5 to -5 takes about 10 / 0.05 = 200
        // frames.
        if (this.gameObject.transform.position.x <= -5)
        {
            GameObject gm = GameObject.Find("_GM");
            ScriptGerarNota script = gm.GetComponent(typeof(ScriptGerarNota)) as ScriptGerarNota;

            script.setNumeroNotaTocada(4);
            script.DestroieRenova();
        }
    }
}
