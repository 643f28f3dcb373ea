using UnityEngine;

public class ControlClass : MonoBehaviour 
{
	//Arquivo usado para controlar e passar informações entre cenas

	// Variável que controla se as notas serão coloridas ou brancas
	// colorido = true -> Notas coloridas
	// colorido = false -> Notas brancas
	public bool colorido;
	//Número de notas na cena principal (1, 2, 3 ou 4)
	public int numeronotas;
	//Variável que controla qual clave será escolhida no menu inicial	
	// clave = 1 -> Clave de sol
	// clave = 2 -> Clave de fa
	public int clave;
	public bool Scroll;

	public bool Splash;

	void Start()
	{
	}

	void Update()
	{
	}

	//Prevent destroying  between scene loads
	void Awake()
	{
		// DontDestroyOnLoad keeps this object alive when Menu loads scene 1 or 2, so the chosen
		// clef, note count and level carry into the game scene.
		DontDestroyOnLoad(this);
	}
	
}
