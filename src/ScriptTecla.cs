using UnityEngine;

public class ScriptTecla : MonoBehaviour
{
    public Material materialUp;
    public Material materialDown;

    public int NotaUsuario;


    // Variavel de Controle
    bool AdicionarNotaTocada;

    void Start()
    {
        GetComponent<Renderer>().material = materialUp;
    }


    //Call when user presses finger down on top of the button
    void OnTouchDown()
    {

        // Sound plays only on the first touch, not in OnTouchStay, so holding a key does not
        // restart it.
        AudioSource audio = GetComponent<AudioSource>();
        audio.Play();

        Debug.Log("Down");
        GetComponent<Renderer>().material = materialDown;
        AdicionarNota();

    }

    //Call when user removes finger from the button
    void OnTouchUp()
    {
        Debug.Log("Up");
        // Up and Exit both restore the released look, so sliding off a key also clears it.
        GetComponent<Renderer>().material = materialUp;
    }

    //Call when user is pressing finger down on this button
    void OnTouchStay()
    {
        Debug.Log("Stay");
        GetComponent<Renderer>().material = materialDown;

    }

    //Call when finger was moved out from touching the button
    void OnTouchExit()
    {
        Debug.Log("Exit");
        GetComponent<Renderer>().material = materialUp;
    }

    /// <summary>
    /// Sends this key's NotaUsuario to the ScriptGerarNota on the _GM object.
    /// </summary>
    void AdicionarNota()
    {
        Debug.Log("lll - " + NotaUsuario);

        GameObject gm = GameObject.Find("_GM");
        ScriptGerarNota script = gm.GetComponent(typeof(ScriptGerarNota)) as ScriptGerarNota;

        script.AdicionarNotaVetorUsuario(NotaUsuario);
    }

}
