using UnityEngine;
using System.Collections.Generic;
using System.Collections;



/// <summary>
/// Draws random notes or chords on the staff, records the notes the player plays, colours them
/// right or wrong and takes lives. Both note lists use the numbering 1 to 24 from DescobrePosicao,
/// and each column ends with a marker that is a multiple of 111.
/// </summary>
public class FaScriptGerarNota : MonoBehaviour {

	public int maxToques;
	private int qtdNotas;
	private int Vidas;
	
	//Armazena posição das notas
	private Vector3 posicao; 
	
	//Listas dos objetos de notas, traços e sustenidos/bemóis desenhados na partitura
	private List <GameObject> listaNotasCriadas = new List<GameObject>();
    private List <GameObject> listaTracosCriados = new List<GameObject>();

	private List <GameObject> listaBemolSustenidoCriados = new List<GameObject>();
	public GameObject nota;
	public GameObject traco;
	public GameObject sustenido;
	public GameObject bemol;
	public Material materialCerta;
	public Material materialErrada;

	private int numeroNotaTocada;	
	
	//Lista de notas aleatórias visíveis (Sistema) e lista de notas que o usuário tocou (Usuario)
	private List <int> listaNotaSistema = new List <int>();
	private List <int> listaNotaUsuario = new List<int>();
	
	private int inicio;
	private int fim;
	public int desenhou;
	
	static int auxNumeroNotaTocada = 0;
	
	public bool primeiranota = true;

	// Use this for initialization
	void Start () 
	{					
		// The three lives match the three hearts that PreencheVidas toggles.
		Vidas = 3;
		numeroNotaTocada = 0;
		qtdNotas = 2;
		InstanciarNotas();	
	}

	void InstanciarNotas() 
	{
		PreencheVidas();
		
		Debug.Log("Antes : " + Time.time);
		// StartCoroutine returns at the first yield, so the notes below are drawn at once, not
		// after the wait.
		StartCoroutine(Esperar());
		Debug.Log("Depois : " + Time.time);
		
		switch (qtdNotas) {
		case 1:
			InstanciarUmaNota();
			break;
		case 2:
			InstanciarDuasNotas();			
			break;
		case 3:
			InstanciarTresNotas();			
			break;
		case 4:
			InstanciarQuatroNotas();			
			break;
		default:
			break;
		}
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public int getNumeroNotaTocada()
		{
			return numeroNotaTocada;
		}
		
	public void setNumeroNotaTocada( int numeroNotaTocada)
		{
		this.numeroNotaTocada = numeroNotaTocada;
		}
		
		
	public int getQtdNotas()
		{
			return qtdNotas;
		}
	
	public void setQtdNotas( int qtdNotas)
		{
		this.qtdNotas = qtdNotas;
		}
	
	//Instancia apenas uma nota aleatória, com condições de desenhá-la na Partitura
	private void InstanciarUmaNota() {
		int notaSistema;
		GameObject auxiliargameobject;
		float auxiliarPosicaoY;
		float auxiliarPosicaoX = -7.5f;
		float auxiliarPosicaoZ = -4;
		// X starts at -7.5 and moves 3 before each note, so the notes sit at -4.5, -1.5, 1.5 and
		// 4.5, the four columns of a round.
		for (int i = 0; i < 4; i++) {
			// Integer Random.Range excludes the upper bound, so this gives 1 to 24, the range
			// DescobrePosicao maps.
			notaSistema = Random.Range(1, 25);
			auxiliarPosicaoY = DescobrePosicao(notaSistema);
			
			auxiliarPosicaoX = auxiliarPosicaoX + 3.0f;
			posicao = new Vector3(auxiliarPosicaoX, auxiliarPosicaoY, auxiliarPosicaoZ);
			auxiliargameobject = Instantiate(nota, posicao, Quaternion.identity) as GameObject;
			listaNotasCriadas.Add(auxiliargameobject);
			
			//Condições para desenhar o traço adicional
			if(notaSistema == 1 || notaSistema == 22 || notaSistema == 24 || notaSistema == 23 || notaSistema == 2)
			{
				// The ledger line sits 0.3 left of and 0.55 below the note head.
				posicao = new Vector3(auxiliarPosicaoX - 0.3f, auxiliarPosicaoY - 0.55f, auxiliarPosicaoZ);
				auxiliargameobject = Instantiate(traco, posicao, Quaternion.identity) as GameObject;
				listaTracosCriados.Add(auxiliargameobject);
			}
			
			//Condições para desenhar o sustenido/bemol na nota	
			if(notaSistema == 2 || notaSistema == 4 || notaSistema == 7 || notaSistema == 9 || notaSistema == 11 || notaSistema == 14
			   || notaSistema == 16 || notaSistema == 19 || notaSistema == 21 || notaSistema == 23)
				{
					// The sharp sits 0.85 left of and 0.45 below the note head.
					posicao = new Vector3(auxiliarPosicaoX - 0.85f, auxiliarPosicaoY - 0.45f, auxiliarPosicaoZ);
					auxiliargameobject = Instantiate(sustenido, posicao, Quaternion.identity) as GameObject;
					listaBemolSustenidoCriados.Add(auxiliargameobject);
				}
			listaNotaSistema.Add(notaSistema);
			// The 111 marker closes each column. ComparaNotaListas assumes every column takes
			// qtdNotas + 1 entries.
			listaNotaSistema.Add(111);
		}
		
		//Loop para debugar a lista de notaSistema e mostrá-la no console do Unity
		for (int i = 0; i<8; i++)
		{
			// This reads indexes 0 to 7. With four notes and four markers that is exactly the
			// list.
			Debug.Log(" " + listaNotaSistema[i] + " ");
		}
	}
	
	//Preenche visualmente quantas vidas o usuario tem na tela de jogo 
	void PreencheVidas() 
	{
		// Needs a scene object named "Vidas" with the children coracao_cheio1 to coracao_cheio3.
		// Hearts go out from 1 upward as lives fall.
		GameObject objetoVidas = GameObject.Find("Vidas");	
		if(Vidas == 3)
		{
			objetoVidas.transform.FindChild("coracao_cheio1").gameObject.SetActive(true);
			objetoVidas.transform.FindChild("coracao_cheio2").gameObject.SetActive(true);
			objetoVidas.transform.FindChild("coracao_cheio3").gameObject.SetActive(true);
		}
		if(Vidas == 2){
			objetoVidas.transform.FindChild("coracao_cheio1").gameObject.SetActive(false);
			objetoVidas.transform.FindChild("coracao_cheio2").gameObject.SetActive(true);
			objetoVidas.transform.FindChild("coracao_cheio3").gameObject.SetActive(true);
		}
		if(Vidas == 1){
			objetoVidas.transform.FindChild("coracao_cheio1").gameObject.SetActive(false);
			objetoVidas.transform.FindChild("coracao_cheio2").gameObject.SetActive(false);
			objetoVidas.transform.FindChild("coracao_cheio3").gameObject.SetActive(true);
		}
		if(Vidas == 0){
			objetoVidas.transform.FindChild("coracao_cheio1").gameObject.SetActive(false);
			objetoVidas.transform.FindChild("coracao_cheio2").gameObject.SetActive(false);
			objetoVidas.transform.FindChild("coracao_cheio3").gameObject.SetActive(false);
		}
	}
		
	void OnGUI() 
	{
		GUIStyle style = new GUIStyle(GUI.skin.label);
		style.normal.textColor = Color.red;
	}
	
	// Instancia duas notas aleatórias e as desenha na Partitura
	public void InstanciarDuasNotas()
	{
		int notaSistema;
		int notaAnterior;
		GameObject auxiliargameobject;
		float auxiliarPosicaoY;
		float auxiliarPosicaoX = -7.5f;
		float auxiliarPosicaoZ = -4;
		for (int i = 0; i < 4; i++) {
			// Both values are reset to 0 so the while loop below always draws at least once for
			// the first note of each column.
			notaAnterior = 0;
			notaSistema = 0;
			auxiliarPosicaoX = auxiliarPosicaoX + 3.0f;
			for(int j = 0; j < 2; j++)
			{
				//Sorteia uma nota diferente da anterior
				while(notaSistema == notaAnterior)
				{
					notaSistema = Random.Range(1, 25);
				}
				notaAnterior = notaSistema;
				auxiliarPosicaoY = DescobrePosicao(notaSistema);
				
				posicao = new Vector3(auxiliarPosicaoX, auxiliarPosicaoY, auxiliarPosicaoZ);
				auxiliargameobject = Instantiate(nota, posicao, Quaternion.identity) as GameObject;
				
				listaNotasCriadas.Add(auxiliargameobject);		
				
				//Condições para desenhar o traço adicional		
				if(notaSistema == 1 || notaSistema == 22 || notaSistema == 24 || notaSistema == 23 || notaSistema == 2)
				{
					posicao = new Vector3(auxiliarPosicaoX - 0.3f, auxiliarPosicaoY - 0.55f, auxiliarPosicaoZ);
					auxiliargameobject = Instantiate(traco, posicao, Quaternion.identity) as GameObject;
					listaTracosCriados.Add(auxiliargameobject);
				}
				
				//Condições para desenhar o sustenido/bemol na nota	
				if(notaSistema == 2 || notaSistema == 4 || notaSistema == 7 || notaSistema == 9 || notaSistema == 11 || notaSistema == 14
				   || notaSistema == 16 || notaSistema == 19 || notaSistema == 21 || notaSistema == 23)
				{
					posicao = new Vector3(auxiliarPosicaoX - 0.85f , auxiliarPosicaoY - 0.45f, auxiliarPosicaoZ);
					auxiliargameobject = Instantiate(sustenido, posicao, Quaternion.identity) as GameObject;
					listaBemolSustenidoCriados.Add(auxiliargameobject);					
				}
				listaNotaSistema.Add(notaSistema);
			}			
			// Each two-note column takes three entries: note, note, 222.
			listaNotaSistema.Add(222);
		}		
		//Loop para debugar a lista de notaSistema e mostrá-la no console do Unity
		for (int i = 0; i<10; i++)
		{
			Debug.Log(" " + listaNotaSistema[i] + " ");	
		}
	}
	
	// Instancia tres notas aleatórias e as desenha na Partitura
	public void InstanciarTresNotas()
	{
		int notaSistema;
		GameObject auxiliargameobject;
		float auxiliarPosicaoY;
		float auxiliarPosicaoX = -7.5f;
		float auxiliarPosicaoZ = -4;
		for (int i = 0; i < 4; i++) {
			notaSistema = 0;
			auxiliarPosicaoX = auxiliarPosicaoX + 3.0f;
			
			// The root is 1 to 18. GeraAcordeTriade then adds 3 or 4 twice, so the top note stays
			// at 24 or below.
			notaSistema = Random.Range (1, 19);
			for(int j = 0; j < 3; j++)
			{
				
				// The result feeds the next call, so each note builds on the one before. For
				// example, root 18 gives 18, then 21 (18 is not < 18, so +3), then 24 (21 is not <
				// 21, so +3).
				notaSistema = GeraAcordeTriade(notaSistema, j);
					
				auxiliarPosicaoY = DescobrePosicao(notaSistema);
				
				posicao = new Vector3(auxiliarPosicaoX, auxiliarPosicaoY, auxiliarPosicaoZ);
				auxiliargameobject = Instantiate(nota, posicao, Quaternion.identity) as GameObject;
				listaNotasCriadas.Add(auxiliargameobject);				
				
				//Condições para desenhar o traço adicional	
				if(notaSistema == 1 || notaSistema == 22 || notaSistema == 24 || notaSistema == 23 || notaSistema == 2)
				{
					posicao = new Vector3(auxiliarPosicaoX - 0.3f, auxiliarPosicaoY - 0.55f, auxiliarPosicaoZ);
					auxiliargameobject = Instantiate(traco, posicao, Quaternion.identity) as GameObject;
					listaTracosCriados.Add(auxiliargameobject);
				}
				
				//Condições para desenhar o sustenido/bemol na nota
				if(notaSistema == 2 || notaSistema == 4 || notaSistema == 7 || notaSistema == 9 || notaSistema == 11 || notaSistema == 14
				   || notaSistema == 16 || notaSistema == 19 || notaSistema == 21 || notaSistema == 23)
				{
					posicao = new Vector3(auxiliarPosicaoX - 0.85f, auxiliarPosicaoY - 0.45f, auxiliarPosicaoZ);
					auxiliargameobject = Instantiate(sustenido, posicao, Quaternion.identity) as GameObject;
					listaBemolSustenidoCriados.Add(auxiliargameobject);					
				}
				listaNotaSistema.Add(notaSistema);
			}		
			listaNotaSistema.Add(333);
		}		
		//Loop para debugar a lista de notaSistema e mostrá-la no console do Unity
		for (int i = 0; i<10; i++)
		{
			Debug.Log(" " + listaNotaSistema[i] + " ");
		}
	}
	

	// Reduz a escala de tempo e espera 5 segundos para a inicialização e destruicao das notas não atrapalhar
	IEnumerator Esperar() 
	{		
        // WaitForSeconds uses scaled time, so at a time scale of 0.1 the 5 seconds last about 50
        // real seconds. Then the normal time scale comes back.
        Time.timeScale = 0.1f;		
		yield return new WaitForSeconds(5);		
		Time.timeScale = 1f;
	
		
	}
	
	//Função usada para verificar se acabou a jogada e destruir as notas anteriores
	public void DestroieRenova()
	{		
		StartCoroutine(Esperar());		
	
		// Note heads, sharps and ledger lines are destroyed here. This includes the ones drawn for
		// the player's notes, since those go into the same lists.
		for(int i = 0; i < listaNotasCriadas.Count; i++)
		{
			Destroy(listaNotasCriadas[i]);
		}
		
		for(int i = 0; i < listaBemolSustenidoCriados.Count; i++)
		{
			Destroy(listaBemolSustenidoCriados[i]);
		}
		
		for(int i = 0; i < listaTracosCriados.Count; i++)
		{
			Destroy(listaTracosCriados[i]);
		}		

		listaNotaSistema.Clear();
		listaNotaUsuario.Clear();
		// numeroNotaTocada is reset only after the new round is drawn. The drawing methods do not
		// read it.
		InstanciarNotas();		
		numeroNotaTocada = 0;
	}
	
	// Instancia quatro notas aleatórias e as desenha na Partitura
	public void InstanciarQuatroNotas()
	{
		int [] vetor = new int[4];
		int notaSistema;
		
		GameObject auxiliargameobject;
		float auxiliarPosicaoY;
		float auxiliarPosicaoX = -7.5f;
		float auxiliarPosicaoZ = -4;
		for (int i = 0; i < 4; i++) {
			// The same array is refilled for each column. Entries 0 to 2 are the steps between
			// neighbouring notes.
			vetor = GerarAcordeQuatroNotas(vetor);
			notaSistema = 0;
			auxiliarPosicaoX = auxiliarPosicaoX + 3.0f;
			for(int j = 0; j < 4; j++)
			{
				if(j == 0)
					notaSistema = Random.Range(1, 14);
				else
					notaSistema = notaSistema + vetor[j-1];
					
				auxiliarPosicaoY = DescobrePosicao(notaSistema);
				
				posicao = new Vector3(auxiliarPosicaoX, auxiliarPosicaoY, auxiliarPosicaoZ);
				auxiliargameobject = Instantiate(nota, posicao, Quaternion.identity) as GameObject;
				listaNotasCriadas.Add(auxiliargameobject);					
				
				//Condições para desenhar o traço adicional	
				if(notaSistema == 1 || notaSistema == 22 || notaSistema == 24 || notaSistema == 23 || notaSistema == 2)
				{
					posicao = new Vector3(auxiliarPosicaoX - 0.3f, auxiliarPosicaoY - 0.55f, auxiliarPosicaoZ);
					auxiliargameobject = Instantiate(traco, posicao, Quaternion.identity) as GameObject;
					listaTracosCriados.Add(auxiliargameobject);
				}
				
				//Condições para desenhar o sustenido/bemol na nota
				if(notaSistema == 2 || notaSistema == 4 || notaSistema == 7 || notaSistema == 9 || notaSistema == 11 || notaSistema == 14
				   || notaSistema == 16 || notaSistema == 19 || notaSistema == 21 || notaSistema == 23)
				{
					posicao = new Vector3(auxiliarPosicaoX - 0.85f, auxiliarPosicaoY - 0.45f, auxiliarPosicaoZ);
					auxiliargameobject = Instantiate(sustenido, posicao, Quaternion.identity) as GameObject;
					listaBemolSustenidoCriados.Add(auxiliargameobject);					
				}
				listaNotaSistema.Add(notaSistema);
			}			
			listaNotaSistema.Add(444);
		}		
		//Loop para debugar a lista de notaSistema e mostrá-la no console do Unity
		for (int i = 0; i<10; i++)
		{
			Debug.Log(" " + listaNotaSistema[i] + " ");
		}
	}
	
	//Retorna um vetor com os intervalos (em semitons) entre as notas de um acorde de quatro notas
	public int [] GerarAcordeQuatroNotas(int[] vet)
	{
		// Draws 1 to 8. Cases 9 and 10 are not reached from this call.
		switch (Random.Range(1, 9)) {
			case 1:
				vet[0] = 4;
				vet[1] = 3;
				vet[2] = 2;
				break;
			case 2:
				vet[0] = 3;
				vet[1] = 4;
				vet[2] = 2;
				break;
			case 3:
				vet[0] = 4;
				vet[1] = 3;
				vet[2] = 4;
				break;
			case 4:
				vet[0] = 4;
				vet[1] = 3;
				vet[2] = 3;
				break;
			case 5:
				vet[0] = 4;
				vet[1] = 2;
				vet[2] = 4;
				break;
			case 6:
				vet[0] = 4;
				vet[1] = 4;
				vet[2] = 2;
				break;
			case 7:
				vet[0] = 3;
				vet[1] = 4;
				vet[2] = 3;
				break;
			case 8:
				vet[0] = 3;
				vet[1] = 4;
				vet[2] = 4;
				break;
			case 9:
				vet[0] = 3;
				vet[1] = 3;
				vet[2] = 4;
				break;
			case 10:
				vet[0] = 3;
				vet[1] = 3;
				vet[2] = 3;
				break;
			default:
				break;
		}
		return vet;
	}		
	
	//Gera um Acorde de Tríade recebendo a nota sorteada, e incrementando segundo as regras do acorde (3M ou 3m) 
	public int GeraAcordeTriade(int nota, int numnota)
	{
		
		// numnota 0 is the root and is returned unchanged. The limits 18 and 21 keep a +4 step
		// from going past 24.
		if(numnota == 1)
		{
			if(nota < 18)
			{
				switch (Random.Range(1, 3)) {
				case 1:
					return nota += 4;
				case 2:
					return nota += 3;
				default:
					break;					
				}	
			}
			else
				return nota += 3;
				
		}
		if(numnota == 2)
		{
			if(nota < 21)
			{
				switch (Random.Range(1, 3)) {
				case 1:
					return nota += 4;
				case 2:
					return nota += 3;
				default:
					break;					
				}	
			}
			else
				return nota += 3;
		}
		return nota;		
	}
	
	public void GerarFimdeLista() 
	{
		primeiranota = true;
		// 111 * maxToques is a multiple of 111, so ContarNotaTocada and the % 111 check treat it
		// as a marker.
		listaNotaUsuario.Add(111 * maxToques);
		// fim points at this marker, so the loop in InstanciarNotaExpecifica stops just before it.
		fim = listaNotaUsuario.Count - 1;
	}
	
	public void InstanciarNotaExpecifica()
	{
		bool erro = false;
		int notaUsuario;
		float auxiliarPosicaoY;
		// After ContarNotaTocada, numeroNotaTocada is the count of markers. For example, 1 gives X
		// = -4.5, the first column, and 4 gives 4.5.
		float auxiliarPosicaoX = -7.5f + (3.0f * numeroNotaTocada);
		float auxiliarPosicaoZ = -4;
		for (int i = inicio; i<fim; i++)
		{
			// Entries that are multiples of 111 are markers and are not drawn.
			if(listaNotaUsuario[i] % 111 != 0)
			{
				notaUsuario = listaNotaUsuario[i];
				GameObject auxiliargameobject;
				auxiliarPosicaoY = DescobrePosicao(notaUsuario);
				posicao = new Vector3(auxiliarPosicaoX, auxiliarPosicaoY, auxiliarPosicaoZ);
				auxiliargameobject = Instantiate(nota, posicao, Quaternion.identity) as GameObject;
				
				// A played note with no matching system index is coloured wrong and counts as an
				// error.
				if (i < listaNotaSistema.Count) 
				{
					if(ComparaNotaListas(listaNotaUsuario[i]) == true)
					{
						// Children 0 and 1 of the note prefab take the material. The sharp prefab
						// below needs four children.
						auxiliargameobject.transform.GetChild(0).GetComponent<Renderer>().material = materialCerta;
						auxiliargameobject.transform.GetChild(1).GetComponent<Renderer>().material = materialCerta;
					}
					else
					{
						auxiliargameobject.transform.GetChild(0).GetComponent<Renderer>().material = materialErrada;
						auxiliargameobject.transform.GetChild(1).GetComponent<Renderer>().material = materialErrada;
						erro = true;
					}
				}
				else 
				{
					auxiliargameobject.transform.GetChild(0).GetComponent<Renderer>().material = materialErrada;
					auxiliargameobject.transform.GetChild(1).GetComponent<Renderer>().material = materialErrada;
					
					erro = true;
				}

				listaNotasCriadas.Add(auxiliargameobject);
				// Played notes get the ledger line of the drawn ones: 1, 2, 22, 23 and 24.
				if(notaUsuario == 1 || notaUsuario == 22 || notaUsuario == 24 || notaUsuario == 23 || notaUsuario == 2)
				{
					posicao = new Vector3(auxiliarPosicaoX - 0.3f, auxiliarPosicaoY - 0.55f, auxiliarPosicaoZ);
					auxiliargameobject = Instantiate(traco, posicao, Quaternion.identity) as GameObject;
					listaTracosCriados.Add(auxiliargameobject);
				}
				
				//Condições para desenhar o sustenido/bemol na nota	
				if(notaUsuario == 2 || notaUsuario == 4 || notaUsuario == 7 || notaUsuario == 9 || notaUsuario == 11 || notaUsuario == 14
				   || notaUsuario == 16 || notaUsuario == 19 || notaUsuario == 21|| notaUsuario == 23)
				{
					posicao = new Vector3(auxiliarPosicaoX - 0.85f, auxiliarPosicaoY - 0.45f, auxiliarPosicaoZ);
					auxiliargameobject = Instantiate(sustenido, posicao, Quaternion.identity) as GameObject;
					listaBemolSustenidoCriados.Add(auxiliargameobject);
					if (i < listaNotaSistema.Count) 
					{
						if(ComparaNotaListas(listaNotaUsuario[i]) == true)
						{
							auxiliargameobject.transform.GetChild(0).GetComponent<Renderer>().material = materialCerta;
							auxiliargameobject.transform.GetChild(1).GetComponent<Renderer>().material = materialCerta;	
							auxiliargameobject.transform.GetChild(2).GetComponent<Renderer>().material = materialCerta;
							auxiliargameobject.transform.GetChild(3).GetComponent<Renderer>().material = materialCerta;
						}
						else
						{
							auxiliargameobject.transform.GetChild(0).GetComponent<Renderer>().material = materialErrada;
							auxiliargameobject.transform.GetChild(1).GetComponent<Renderer>().material = materialErrada;
							auxiliargameobject.transform.GetChild(2).GetComponent<Renderer>().material = materialErrada;
							auxiliargameobject.transform.GetChild(3).GetComponent<Renderer>().material = materialErrada;
						}
					}
					else 
					{
						auxiliargameobject.transform.GetChild(0).GetComponent<Renderer>().material = materialErrada;
						auxiliargameobject.transform.GetChild(1).GetComponent<Renderer>().material = materialErrada;	
						auxiliargameobject.transform.GetChild(2).GetComponent<Renderer>().material = materialErrada;
						auxiliargameobject.transform.GetChild(3).GetComponent<Renderer>().material = materialErrada;
					}
				}
			}
		}
		// At most one life is lost per call, however many notes were wrong.
		if(erro)
			Vidas--;
		
		PreencheVidas();
		
		// After the fourth column is answered, the staff is cleared and a new round is drawn.
		if(numeroNotaTocada == 4)
		{
			DestroieRenova();
		}
	}
	
	//Compara a nota que o usuário tocou com a lista de notas visíveis
	//Usado para mostrar se os toques do usuario estão de acordo com o pedido da partitura
	private bool ComparaNotaListas(int nota)
	{
		int begin;
		// Column n starts at (n-1)*(qtdNotas+1). For example, qtdNotas 2 and n = 3 give begin 6
		// and end 8, so entries 6 and 7 are checked and 8 is the 222 marker. n must be at least 1.
		begin = (numeroNotaTocada-1) * (qtdNotas + 1);			
		int end;
		end = begin + qtdNotas;		
		for( int i = begin; i < end ; i++)
		{	
			if(listaNotaSistema[i] == nota)
				return true;
		}	
		return false;
	}
	
	//Usada para contar o número de gestos feitos pelo usuario
	// Cada marcador (múltiplo de 111) no vetor de notasUsuario é contabilizado e guardado para comparações ao longo do jogo
	public void ContarNotaTocada()
	{
		// The counter is static, so it is shared by every instance and reset before each count.
		auxNumeroNotaTocada = 0;
		for( int i = 0; i < listaNotaUsuario.Count; i++)
		{	
			if(listaNotaUsuario[i] % 111 == 0)
				auxNumeroNotaTocada++;	
		}
		
		setNumeroNotaTocada(auxNumeroNotaTocada);
	}
	
	//Função que adiciona um inteiro que representa uma nota na lista de Notas visíveis (Sistema)
	private void AdicionarVetorNotaSistema( int nota1) 
	{
		listaNotaSistema.Add (nota1);
		listaNotaSistema.Add (111);
	}
	
	//Função que adiciona dois inteiros que representam duas notas na lista de Notas visíveis (Sistema)
	private void AdicionarVetorNotaSistema( int nota1, int nota2) 
	{
		listaNotaSistema.Add (nota1);
		listaNotaSistema.Add (nota2);
		listaNotaSistema.Add (222);
	}
	
	//Função que adiciona tres inteiros que representam tres notas na lista de Notas visíveis (Sistema)
	private void AdicionarVetorNotaSistema( int nota1, int nota2, int nota3) 
	{
		listaNotaSistema.Add (nota1);
		listaNotaSistema.Add (nota2);
		listaNotaSistema.Add (nota3);
		listaNotaSistema.Add (333);
	}
	
	//Função que adiciona quatro inteiros que representam quatro notas na lista de Notas visíveis (Sistema)
	private void AdicionarVetorNotaSistema( int nota1, int nota2, int nota3, int nota4) 
	{
		listaNotaSistema.Add (nota1);
		listaNotaSistema.Add (nota2);
		listaNotaSistema.Add (nota3);
		listaNotaSistema.Add (nota4);
		listaNotaSistema.Add (444);
	}
	
	//Função que adiciona cinco inteiros que representam cinco notas na lista de Notas visíveis (Sistema)
	private void AdicionarVetorNotaSistema( int nota1, int nota2, int nota3, int nota4, int nota5) 
	{
		listaNotaSistema.Add (nota1);
		listaNotaSistema.Add (nota2);
		listaNotaSistema.Add (nota3);
		listaNotaSistema.Add (nota4);
		listaNotaSistema.Add (nota5);
		listaNotaSistema.Add (555);
	}
	
	//Função que adiciona as notas tocadas pelo usuário na lista de Notas que o usuário tocou (Usuario)
	public void AdicionarVetorNotaUsuario(int qtde, int nota)
	{
		switch (qtde) {
			case 1:
				listaNotaUsuario.Add(nota);
				listaNotaUsuario.Add(111);
				// inicio and fim bound the current gesture: inicio is the first note, fim is its
				// closing marker.
				inicio = listaNotaUsuario.Count - 2;
				fim = listaNotaUsuario.Count - 1;
				break;
			case 2:
				// For the second and later notes of a gesture, the previous marker is removed so
				// the marker always stays last and grows with the count. For example, 111 becomes
				// 222.
				listaNotaUsuario.RemoveAt(listaNotaUsuario.Count - 1);
				listaNotaUsuario.Add(nota);
				listaNotaUsuario.Add(222);
				fim = listaNotaUsuario.Count - 1;
				break;
			case 3:
				listaNotaUsuario.RemoveAt(listaNotaUsuario.Count - 1);
				listaNotaUsuario.Add(nota);
				listaNotaUsuario.Add(333);
				fim = listaNotaUsuario.Count - 1;
				break;
			case 4:
				listaNotaUsuario.RemoveAt(listaNotaUsuario.Count - 1);
				listaNotaUsuario.Add(nota);
				listaNotaUsuario.Add(444);
				fim = listaNotaUsuario.Count - 1;
				break;
			case 5:
				listaNotaUsuario.RemoveAt(listaNotaUsuario.Count - 1);
				listaNotaUsuario.Add(nota);
				listaNotaUsuario.Add(555);
				fim = listaNotaUsuario.Count - 1;
				break;
		}
	}
	
	public void AdicionarNotaVetorUsuario (int Nota) 
	{
		listaNotaUsuario.Add ( Nota);
		if (primeiranota == true) 
		{
			// Only the first note after GerarFimdeLista sets inicio. GerarFimdeLista re-arms
			// primeiranota for the next gesture.
			inicio = listaNotaUsuario.Count - 1;
			primeiranota = false;
		}
	}
	
	//Retorna a posição vertical da nota na Partitura
	private float DescobrePosicao(int notaSistema)
	{
		// Pairs such as 1 and 2 share a height. The higher number of each pair gets a sharp.
		// Values outside 1 to 24 return 0.
		switch (notaSistema) {
		case 1:
			return 2.35f;
		case 2:
			return 2.35f;
		case 3:
			return 2.55f;
		case 4:
			return 2.55f;
		case 5:
			return 2.75f;
		case 6:
			return 2.95f;
		case 7:
			return 2.95f;
		case 8:
			return 3.15f;
		case 9:
			return 3.15f;
		case 10:
			return 3.35f;
		case 11:
			return 3.35f;
		case 12:
			return 3.55f;
		case 13:
			return 3.75f;		
		case 14:
			return 3.75f;
		case 15:
			return 3.95f;	
		case 16:
			return 3.95f;
		case 17:
			return 4.15f;
		case 18:
			return 4.35f;
		case 19:
			return 4.35f;
		case 20:
			return 4.55f;
		case 21:
			return 4.55f;
		case 22:
			return 4.75f;
		case 23:
			return 4.75f;
		case 24:
			return 4.95f;
		default:
			return 0.0f;
		}
			
	}
}
