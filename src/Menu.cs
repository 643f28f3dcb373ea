/*
 * Drives the main menu as a chain of four panels, shown one at a time: play, clef, number of notes
 * and level. Each choice is written into the ControlClass on the object named "_GMMenu", which
 * persists across scene loads. The level buttons then load scene 1 or 2 according to the clef. The
 * ControlClass reference is taken in IniciarMenu when Start runs, and the choice buttons rely on
 * it being found there.
 */
using UnityEngine;
using System.Collections;

public class Menu : MonoBehaviour {

	public GameObject menuJogar;
	public GameObject menuClave;
	public GameObject menuNivel;
	public GameObject menuNumNotas;

	public GameObject ImagemLogo;

	private GameObject gameControlClass;
	private ControlClass controlClass;

	IEnumerator IniciarMenu() {

		// The lookup runs before the coroutine's first yield, so controlClass is already set by
		// the time Start returns.
		gameControlClass = GameObject.Find ("_GMMenu");
		controlClass = (ControlClass)gameControlClass.GetComponent(typeof(ControlClass));

		if (controlClass.Splash) {
						
						menuJogar.SetActive(false);
						menuClave.SetActive(false);
						menuNivel.SetActive(false);
						menuNumNotas.SetActive (false);

						ImagemLogo.SetActive (true);

			// This is cleared before the wait, so a later return to this scene goes straight to
			// the play panel without the logo, because it finds the same persistent ControlClass.
			controlClass.Splash = false;

						yield return new WaitForSeconds (2);

						menuJogar.SetActive(true);

			ImagemLogo.SetActive (false);
				
				} else {
						
			ImagemLogo.SetActive (false);

						menuJogar.SetActive(true);
						menuClave.SetActive(false);
						menuNivel.SetActive(false);
						menuNumNotas.SetActive (false);
				}

		
		}

	void Start()
	{
		StartCoroutine (IniciarMenu ());
	}
	
	void Update () 
	{
		if( Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
	
	public void ButtonSair()
	{
		Application.Quit();
	}
	
	public void ButtonJogar()
	{
		gameControlClass = GameObject.Find ("_GMMenu");
		controlClass = (ControlClass)gameControlClass.GetComponent(typeof(ControlClass));
		menuClave.SetActive (true);
		menuJogar.SetActive (false);
		menuNivel.SetActive (false);
		menuNumNotas.SetActive(false);
	}
	
	public void ButtonClaveSol()
	{
		controlClass.clave = 1;
		menuJogar.SetActive (false);
		menuClave.SetActive (false);
		menuNivel.SetActive (false);
		menuNumNotas.SetActive (true);
	}
	
	public void ButtonClaveFa()
	{
		controlClass.clave = 2;
		menuJogar.SetActive (false);
		menuClave.SetActive (false);
		menuNivel.SetActive (false);
		menuNumNotas.SetActive (true);
	}
	
	public void ButtonVoltarClave()
	{
		// Going back clears the clef, so a new clef must be picked before StartScenes can load a
		// scene.
		controlClass.clave = 0;
		menuJogar.SetActive (true);
		menuClave.SetActive (false);
		menuNivel.SetActive (false);
		menuNumNotas.SetActive (false);
	}
	
	public void ButtonVoltarNivel()
	{
		menuJogar.SetActive (false);
		menuClave.SetActive (false);
		menuNivel.SetActive (false);
		menuNumNotas.SetActive (true);
	}

	
	public void ButtonNivel1()
	{
		// Level 1 is coloured notes without scroll, level 2 is white notes without scroll, and
		// level 3 is white notes with scroll.
		controlClass.colorido = true;
		controlClass.Scroll = false;
		StartScenes ();
	}
	
	public void ButtonNivel2()
	{
		controlClass.colorido = false;
		controlClass.Scroll = false;
		StartScenes ();
	}
	
	public void ButtonNivel3()
	{
		controlClass.colorido = false;
		controlClass.Scroll = true;
		StartScenes ();
	}
	
	public void ButtonUmaNota()
	{
		controlClass.numeronotas = 1;
		menuJogar.SetActive (false);
		menuClave.SetActive (false);
		menuNivel.SetActive (true);
		menuNumNotas.SetActive (false);
	}
	
	public void ButtonDuasNotas()
	{
		controlClass.numeronotas = 2;
		menuJogar.SetActive (false);
		menuClave.SetActive (false);
		menuNivel.SetActive (true);
		menuNumNotas.SetActive (false);
	}
	
	public void ButtonTresNotas()
	{
		controlClass.numeronotas = 3;
		menuJogar.SetActive (false);
		menuClave.SetActive (false);
		menuNivel.SetActive (true);
		menuNumNotas.SetActive (false);
	}
	
	public void ButtonQuatroNotas()
	{
		controlClass.numeronotas = 4;
		menuJogar.SetActive (false);
		menuClave.SetActive (false);
		menuNivel.SetActive (true);
		menuNumNotas.SetActive (false);
	}
	
	public void ButtonVoltarNumNotas()
	{
		menuJogar.SetActive (false);
		menuClave.SetActive (true);
		menuNivel.SetActive (false);
		menuNumNotas.SetActive (false);
	}
	
	public void StartScenes()
	{
		// Clef 1 loads scene 1 and clef 2 loads scene 2. Any other value, such as 0, leaves the
		// menu where it is.
		if (controlClass.clave == 1)
		Application.LoadLevel (1);
		else
		if (controlClass.clave == 2)
		Application.LoadLevel (2);
	}

}
