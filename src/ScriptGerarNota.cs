using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ScriptGerarNota : MonoBehaviour
{
	//Variavel que aramazenara a quantidade de notas que o usuario escolheu
	private int qtdNotas;
	private int qtdAcordes;
	//Variavel que aramazenara o numero de vezes que o Display pode ser tocado
	public int maxToques;
	//Variavel que aramazena o numero de vidas que o usuario tem no jogo
	private int Vidas;
	//Variavel que aramazena a clave que o usuario escolheu
	private int clave;
	private Vector3 posicao; // variavel para vetor posição
	public GameObject nota; // variavel que recebera a nota que sera gerada
	public GameObject traco; // variavel que recebera o traço que sera gerado
	public GameObject sustenido; // variavel que recebera o sustenido que sera gerado
	public GameObject bemol; // variavel que recebera o bemol que sera gerado
	public Material materialCerta; //variavel que representa a cor que a nota ficara quando for a correta
	public Material materialErrada; //variavel que representa a cor que a nota ficara quando for a incorreta
	//Variavel que armazenara o numero de notas que o usuario tocou
	private int numeroNotaTocada;

	private List <GameObject> listaNotasCriadas = new List<GameObject>(); //lista de notas criadas
	private List <GameObject> listaTracosCriados = new List<GameObject>(); //lista de tracos criados
	private List <GameObject> listaBemolSustenidoCriados = new List<GameObject>(); //lista de bemois e sustenidos criados
	public List <Material> listaCoresTeclas = new List <Material>(); //Contem as cores das teclas
	//Vetor que armazena os valores das notas que foram geradas pelo sistema
	private List<int> listaNotaSistema = new List<int>();
	//Vetor que armazena os valores das notas que o usuario tocou
	private List<int> listaNotaUsuario = new List<int>();
	public bool primeiranota = true;
	//Variaveis que armazenam o indice do vetor pertencentes ao acorde que o usuario esta jogando
	private int inicio;
	private int fim;
	//Variavel que vai controla se o sistema ja desenhou uma nota
	public int desenhou;
	
	//Variavel que recebera o Gerente das telas
	private ControlClass control;
	private GameObject gameControlClass;


	private static int auxNumeroNotaTocada = 0;
	

    void Start()
    {
		gameControlClass = GameObject.Find("_GMMenu");
		control = (ControlClass) gameControlClass.GetComponent(typeof(ControlClass));
		if(control.colorido)
		{
			ColorirTeclado();
		}

		// Scroll mode shows one chord per round instead of four and turns on the scroll frame.
		// QuadroScroll must be active when the scene loads, because GameObject.Find does not see
		// inactive objects.
		if(control.Scroll == true)
		{
			qtdAcordes = 1;
			GameObject quadro;
			quadro = GameObject.Find("QuadroScroll");
			quadro.SetActive(true);
		}
		else
		{
			qtdAcordes = 4;
			GameObject quadro;
			quadro = GameObject.Find("QuadroScroll");
			quadro.SetActive(false);
		}

		clave = control.clave;
		
		//Pegando o numero de notas que o usuario escolheu no final da clase Pacote 
		qtdNotas = control.numeronotas;
		maxToques = qtdNotas;
		
		//Inicializando 3 vidas
		Vidas = 3;
		
		//Inicaliza as variaveis
		numeroNotaTocada = 0;

		//Instanciar Notas Referentes ao numeo de notas escolhido pelo usuario
		InstanciarNotas();
    }

	/****************************************************************************
	 * ****************************** GERAR NOTAS *********************************
	 * ***************************************************************************
	 * Gerar aleatoriamente as notas que aparecerão na tela
	 ***************************************************************************/
	 
	 //__________Instanciar Notas_____
	void InstanciarNotas()
	{
		// This redraws the hearts for the current life count at the start of each round.
		PreencheVidas();
		
		//pausa o jogo, ativa um contador antes do jogo ser retomado
		Debug.Log ("Antes : "+ Time.time );
		// StartCoroutine returns at the first yield, so the notes below are drawn straight away
		// and are not held back by the wait.
		StartCoroutine (Esperar ());
		Debug.Log ("Depois : "+ Time.time );
		
		// Only 1 to 4 notes per chord are handled. Any other count from the menu draws nothing.
		switch(qtdNotas)
		{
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
		};
	}

	//____________________________Metodos Set e Get______________________________
	public void setNumeroNotaTocada(int numeroNotaTocada)
	{
		this.numeroNotaTocada = numeroNotaTocada;
	}
	public int getNumeroNotaTocada()
	{
		return numeroNotaTocada;
	}

	public void setQtdNotas(int qtdNotas)
	{
		this.qtdNotas = qtdNotas;
	}
	
	public int getQtdNotas()
	{
		return qtdNotas;
	}
	//_______________________________________________________________________
	
	//******************* GERAÇÃO DE NOTAS **************************
	 
	//"""""""""""""""""""""""""GERAÇÃO UMA NOTA""""""""""""""""""""""    
	void InstanciarUmaNota()
	{
       	GameObject aux; // objeto da nota
		float notax = -7.5f; //valor da posição x da nota
		float notay; //valor da posição y da nota
		float notaz = -4f; //valor da posição z da nota
		
		for (int i = 0; i < qtdAcordes; i++){
			// Random.Range with int arguments excludes the upper bound, so this returns 1 to 24,
			// one value per key of the two-octave keyboard.
			int notaSistema = Random.Range(1,25); //sorteio a nota q será gerada
			notay = DescobrePosicao(notaSistema); // descobre a posição y da nota
			notax += 3f; //Incrementação para as notas não aparecerem uma em cima da outra
			posicao = new Vector3(notax, notay, notaz); //cria o vetor de posições da nota
			//Criação da nota na posição setada.. Faz a instanciação da nota na tela  
			aux = (GameObject) Instantiate(nota, posicao, Quaternion.identity); 
			
			if(control.colorido)
			{
				ColorirNotas(aux, notaSistema);
			}
			
			listaNotasCriadas.Add(aux);
			
			//Faz a instanciação do traco na tela de acordo com a nota gerada
			
			if(clave == 1)
			{
				// For clave 1 these key numbers fall outside the staff and get a ledger line. Key
				// 24 uses the same offset but is tested separately.
				if(notaSistema == 1 || notaSistema == 2 || notaSistema == 22 || notaSistema == 23)
				{
					posicao = new Vector3(notax - 0.3f, notay - 0.4f, notaz); //cria o vetor de posições do traso
					aux = (GameObject) Instantiate(traco, posicao, Quaternion.identity); 
					listaTracosCriados.Add(aux);
				}
				
				if(notaSistema == 24)
				{
					posicao = new Vector3(notax - 0.3f, notay - 0.4f, notaz); //cria o vetor de posições do traso
					aux = (GameObject) Instantiate(traco, posicao, Quaternion.identity);
					listaTracosCriados.Add(aux);
				}
			}
			else if(clave == 2)
			{
				// For clave 2 the low keys get a ledger line. Keys 3 and 4 sit closer to the
				// staff, so the line is offset by only -0.2.
				if(notaSistema == 1 || notaSistema == 2 || notaSistema == 5)
				{
					posicao = new Vector3(notax - 0.3f, notay - 0.4f, notaz); //cria o vetor de posições do traso
					aux = (GameObject) Instantiate(traco, posicao, Quaternion.identity); 
					listaTracosCriados.Add(aux);
				}					
				if(notaSistema == 3 || notaSistema == 4)
				{
					posicao = new Vector3(notax - 0.3f, notay - 0.2f, notaz); //cria o vetor de posições do traso
					aux = (GameObject) Instantiate(traco, posicao, Quaternion.identity); 
					listaTracosCriados.Add(aux);
				}
			}
			
			// These key numbers are the black keys. Each one gets a sharp drawn to the left of the
			// note head.
			if (notaSistema == 2 || notaSistema == 4 || notaSistema == 7 || notaSistema == 9
			    || notaSistema == 11 || notaSistema == 14 || notaSistema == 16
			    || notaSistema == 19 || notaSistema == 21 || notaSistema == 23)
			{
				posicao = new Vector3(notax - 0.85f, notay - 0.45f, notaz); //cria o vetor de posições do traso
				aux = (GameObject) Instantiate(sustenido, posicao, Quaternion.identity);
				listaBemolSustenidoCriados.Add(aux);
			}
			
			listaNotaSistema.Add(notaSistema);
			// 111 marks the end of a one-note chord. ComparaNotaListas depends on exactly one
			// marker after every chord.
			listaNotaSistema.Add(111);
		}
	}
	
	//"""""""""""""""""""""GERAÇÃO DUAS NOTAS""""""""""""""""""""""
	public void InstanciarDuasNotas()
	{
       	GameObject aux; // objeto da nota
       	float notax = -7.5f; //valor da posição x da nota
		float notay; //valor da posição y da nota
		float notaz = -4f; //valor da posição z da nota

		for (int j = 0; j < qtdAcordes; j++){
			int notaSistemaAux = 0; //numero inteiro que recebe o primeiro sorteio de notaSistema
			int notaSistema = 0; //variavel que guarda a nota q será gerada pelo sistema
			notax += 3f;
			for(int i = 0; i < 2; i++)
			{
				// The loop redraws until the value differs from the previous note, so the two
				// notes of a dyad are never the same key. Before the first draw both are 0, which
				// forces at least one draw.
				while(notaSistema == notaSistemaAux)
				{
					notaSistema = Random.Range(1,25); //sorteio a nota q será gerada
				}
				notaSistemaAux = notaSistema;
				notay = DescobrePosicao(notaSistema); // descobre a posição y da nota
				posicao = new Vector3(notax, notay, notaz); //cria o vetor de posições da nota
				//Criação da nota na posição setada.. Faz a instanciação da nota na tela  
				aux = (GameObject) Instantiate(nota, posicao, Quaternion.identity); 
				
				if(control.colorido)
				{
					ColorirNotas(aux, notaSistema);
				}
				
				listaNotasCriadas.Add(aux);
				
				if(clave == 1)
				{
					if(notaSistema == 1 || notaSistema == 2 || notaSistema == 22 || notaSistema == 23)
					{
						posicao = new Vector3(notax - 0.3f, notay - 0.4f, notaz); //cria o vetor de posições do traso
						aux = (GameObject) Instantiate(traco, posicao, Quaternion.identity); 
						listaTracosCriados.Add(aux);
					}
					
					if(notaSistema == 24)
					{
						posicao = new Vector3(notax - 0.3f, notay - 0.4f, notaz); //cria o vetor de posições do traso
						aux = (GameObject) Instantiate(traco, posicao, Quaternion.identity);
						listaTracosCriados.Add(aux);
					}
				}
				else if(clave == 2)
				{
					if(notaSistema == 1 || notaSistema == 2 || notaSistema == 5)
					{
						posicao = new Vector3(notax - 0.3f, notay - 0.4f, notaz); //cria o vetor de posições do traso
						aux = (GameObject) Instantiate(traco, posicao, Quaternion.identity);
						listaTracosCriados.Add(aux);
					}					
					if(notaSistema == 3 || notaSistema == 4)
					{
						posicao = new Vector3(notax - 0.3f, notay - 0.2f, notaz); //cria o vetor de posições do traso
						aux = (GameObject) Instantiate(traco, posicao, Quaternion.identity); 
						listaTracosCriados.Add(aux);
					}
				}
				
				//_________________TESTA SE AS NOTAS SÃO BEMOL OU SUSTENIDO_________
				if (notaSistema == 2 || notaSistema == 4 || notaSistema == 7 || notaSistema == 9
				    || notaSistema == 11 || notaSistema == 14 || notaSistema == 16
				    || notaSistema == 19 || notaSistema == 21 || notaSistema == 23)
				{
					posicao = new Vector3(notax - 0.85f, notay - 0.45f, notaz); //cria o vetor de posições do traso
					aux = (GameObject) Instantiate(sustenido, posicao, Quaternion.identity);
					listaBemolSustenidoCriados.Add(aux);
				}
				
				listaNotaSistema.Add(notaSistema);
			}
			listaNotaSistema.Add(222);
		}
	}
	
	//""""""""""""""""""""""GERAÇÃO TRES NOTAS""""""""""
	public void InstanciarTresNotas()
	{
       	GameObject aux;// objeto da nota
       	float notax = -7.5f; //valor da posição x da nota
		float notay; //valor da posição y da nota
		float notaz = -4f; //valor da posição z da nota
		
		for (int j = 0; j < qtdAcordes; j++){			
			int notaSistema = 0; //variavel que guarda a nota q será gerada pelo sistema
			notax += 3f;
			// The root is drawn from 1 to 18, so that adding two intervals of 3 or 4 stays inside
			// the 24 keys.
			notaSistema = Random.Range(1,19); //sorteio a nota q será gerada
			for(int i = 0; i < 3; i++)
			{
				// i = 0 keeps the root. i = 1 and i = 2 each add a third on top of the previous
				// note. At most 18 + 3 + 3 = 24.
				notaSistema = GeraAcordeTriade(notaSistema, i);
				
				notay = DescobrePosicao(notaSistema); // descobre a posição y da nota
				posicao = new Vector3(notax, notay, notaz); //cria o vetor de posições da nota
				//Criação da nota na posição setada.. Faz a instanciação da nota na tela  
				aux = (GameObject) Instantiate(nota, posicao, Quaternion.identity); 
				
				if(control.colorido)
				{
					ColorirNotas(aux, notaSistema);
				}
				
				listaNotasCriadas.Add(aux);
				
				if(clave == 1)
				{
					if(notaSistema == 1 || notaSistema == 2 || notaSistema == 22 || notaSistema == 23)
					{
						posicao = new Vector3(notax - 0.3f, notay - 0.4f, notaz); //cria o vetor de posições do traso
						aux = (GameObject) Instantiate(traco, posicao, Quaternion.identity); 
						listaTracosCriados.Add(aux);
					}
					
					if(notaSistema == 24)
					{
						posicao = new Vector3(notax - 0.3f, notay - 0.4f, notaz); //cria o vetor de posições do traso
						aux = (GameObject) Instantiate(traco, posicao, Quaternion.identity);
						listaTracosCriados.Add(aux);
					}
				}
				else if(clave == 2)
				{
					if(notaSistema == 1 || notaSistema == 2 || notaSistema == 5)
					{
						posicao = new Vector3(notax - 0.3f, notay - 0.4f, notaz); //cria o vetor de posições do traso
						aux = (GameObject) Instantiate(traco, posicao, Quaternion.identity);
						listaTracosCriados.Add(aux);
					}					
					if(notaSistema == 3 || notaSistema == 4)
					{
						posicao = new Vector3(notax - 0.3f, notay - 0.2f, notaz); //cria o vetor de posições do traso
						aux = (GameObject) Instantiate(traco, posicao, Quaternion.identity); 
						listaTracosCriados.Add(aux);
					}
				}				
				//_________________TESTA SE AS NOTAS SÃO BEMOL OU SUSTENIDO_________
				if (notaSistema == 2 || notaSistema == 4 || notaSistema == 7 || notaSistema == 9
				    || notaSistema == 11 || notaSistema == 14 || notaSistema == 16
				    || notaSistema == 19 || notaSistema == 21 || notaSistema == 23)
				{
					posicao = new Vector3(notax - 0.85f, notay - 0.45f, notaz); //cria o vetor de posições do traso
					aux = (GameObject) Instantiate(sustenido, posicao, Quaternion.identity);
					listaBemolSustenidoCriados.Add(aux);
				}
				
				listaNotaSistema.Add(notaSistema);
			}
			listaNotaSistema.Add(333);
		}
	}
	
	//""""""""""""""""""""GERAÇÃO QUATRO NOTAS""""""""""""""""

	public void InstanciarQuatroNotas()
	{
       	GameObject aux; // objeto da nota
		float notax = -7.5f; //valor da posição x da nota
		float notay; //valor da posição y da nota
		float notaz = -4f; //valor da posição z da nota
		
		for (int j = 0; j < qtdAcordes; j++){
			// The array gets three intervals. Note i is note i-1 plus interval i-1, starting from
			// a random root.
			int[] sorteioGerador = new int[4];
			sorteioGerador = GerarAcordeQuatroNotas(sorteioGerador);
			int notaSistema = 0; //variavel que guarda a nota que será gerada pelo sistema
			notax += 3f;
			for(int i = 0; i < 4; i++)
			{
				if(i == 0)
				{
					// The root is 1 to 13. With the largest interval set (4, 4, 2 or 3, 4, 4), 13
					// + 10 = 23 and 13 + 11 = 24 stay within 24.
					notaSistema = Random.Range(1,14); //sorteio a nota q será gerada
				}
				else
				{
					notaSistema = notaSistema + sorteioGerador[i-1]; 
				}
				notay = DescobrePosicao(notaSistema); // descobre a posição y da nota
				posicao = new Vector3(notax, notay, notaz); //cria o vetor de posições da nota
				//Criação da nota na posição setada.. Faz a instanciação da nota na tela  
				aux = (GameObject) Instantiate(nota, posicao, Quaternion.identity); 
				
				if(control.colorido)
				{
					ColorirNotas(aux, notaSistema);
				}

				listaNotasCriadas.Add(aux);
				
				if(clave == 1)
				{
					if(notaSistema == 1 || notaSistema == 2 || notaSistema == 22 || notaSistema == 23)
					{
						posicao = new Vector3(notax - 0.3f, notay - 0.4f, notaz); //cria o vetor de posições do traso
						aux = (GameObject) Instantiate(traco, posicao, Quaternion.identity); 
						listaTracosCriados.Add(aux);
					}
					
					if(notaSistema == 24)
					{
						posicao = new Vector3(notax - 0.3f, notay - 0.4f, notaz); //cria o vetor de posições do traso
						aux = (GameObject) Instantiate(traco, posicao, Quaternion.identity);
						listaTracosCriados.Add(aux);
					}
				}
				else if(clave == 2)
				{
					if(notaSistema == 1 || notaSistema == 2 || notaSistema == 5)
					{
						posicao = new Vector3(notax - 0.3f, notay - 0.4f, notaz); //cria o vetor de posições do traso
						aux = (GameObject) Instantiate(traco, posicao, Quaternion.identity);
						listaTracosCriados.Add(aux);
					}					
					if(notaSistema == 3 || notaSistema == 4)
					{
						posicao = new Vector3(notax - 0.3f, notay - 0.2f, notaz); //cria o vetor de posições do traso
						aux = (GameObject) Instantiate(traco, posicao, Quaternion.identity); 
						listaTracosCriados.Add(aux);
					}
				}
				
				//_________________TESTA SE AS NOTAS SÃO BEMOL OU SUSTENIDO_________
				if (notaSistema == 2 || notaSistema == 4 || notaSistema == 7 || notaSistema == 9
				    || notaSistema == 11 || notaSistema == 14 || notaSistema == 16
				    || notaSistema == 19 || notaSistema == 21 || notaSistema == 23)
				{
					posicao = new Vector3(notax - 0.85f, notay - 0.45f, notaz); //cria o vetor de posições do traso
					aux = (GameObject) Instantiate(sustenido, posicao, Quaternion.identity);
					listaBemolSustenidoCriados.Add(aux);
				}
				
				listaNotaSistema.Add(notaSistema);
			}
			listaNotaSistema.Add(444);
		}
	}
	
	//_________________COLORIR NOTAS
	void ColorirNotas(GameObject objetoNota, int notaSistema)
	{
		// Keys 13 to 24 reuse colours 0 to 6 in the same pattern as keys 1 to 12, so both octaves
		// share one colour per note name. A sharp takes the colour of its natural.
		switch (notaSistema)
        {
        	case 1:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[0];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[0];
            break;
        	case 2:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[0];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[0];
            break;
        	case 3:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[1];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[1];
            break;
        	case 4:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[1];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[1];
            break;
        	case 5:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[2];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[2];
            break;
        	case 6:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[3];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[3];
            break;
        	case 7:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[3];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[3];
            break;
        	case 8:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[4];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[4];
            break;
        	case 9:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[4];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[4];
            break;
        	case 10:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[5];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[5];
            break;
        	case 11:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[5];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[5];
            break;
        	case 12:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[6];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[6];
            break;
			
			case 13:
			objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[0];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[0];
            break;
        	case 14:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[0];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[0];
            break;
        	case 15:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[1];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[1];
            break;
        	case 16:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[1];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[1];
            break;
        	case 17:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[2];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[2];
            break;
        	case 18:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[3];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[3];
            break;
        	case 19:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[3];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[3];
            break;
        	case 20:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[4];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[4];
            break;
        	case 21:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[4];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[4];
            break;
        	case 22:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[5];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[5];
            break;
        	case 23:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[5];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[5];
            break;
        	case 24:
            objetoNota.transform.GetChild(0).GetComponent<Renderer>().material = listaCoresTeclas[6];
			objetoNota.transform.GetChild(1).GetComponent<Renderer>().material = listaCoresTeclas[6];
            break;
		}
	}
	
	//******************** INSTANCIA NOTAS ESPECIFICAS *******************
	public void InstanciarNotaExpecifica()
	{
		bool erro = false;
		float notax;
		// The played chord is drawn in the same column as the generated one. Generated chords sit
		// at -7.5 + 3*k for k from 1, so played chord k lands at -7.5 + 3*k. For k = 1 that is
		// -4.5.
		notax = -7.5f + 3 * (numeroNotaTocada);
		
		for(int i = inicio; i < fim; i++)
		{
			// Skips the end-of-chord markers, which are multiples of 111, so that only real keys
			// are drawn.
			if(listaNotaUsuario[i] % 111 != 0)
			{
				int notaUsuario = listaNotaUsuario[i];
				float notay;
				float notaz = -4f;
				// With scrolling on, the played note is not drawn and an empty object stands in its place.
				GameObject go = control.Scroll ? new GameObject() : null;
				notay = DescobrePosicao(notaUsuario);
				posicao = new Vector3(notax, notay, notaz); //cria o vetor de posições da nota
				if(control.Scroll == false)
				{
					go = (GameObject) Instantiate(nota, posicao, Quaternion.identity);
				}
				// The user may have played more notes than the system generated. Any index past
				// listaNotaSistema counts as a wrong note.
				if(i < listaNotaSistema.Count)
				{
					if(ComparaNotaListas(listaNotaUsuario[i]))
					{
						if(control.Scroll == false)
						{
							go.transform.GetChild(0).GetComponent<Renderer>().material = materialCerta;
							go.transform.GetChild(1).GetComponent<Renderer>().material = materialCerta;
						}
					}
					else
					{
						if(control.Scroll == false)
						{
							go.transform.GetChild(0).GetComponent<Renderer>().material = materialErrada;
							go.transform.GetChild(1).GetComponent<Renderer>().material = materialErrada;
						}
						// Any wrong note in the chord sets erro. A chord with several wrong notes
						// still costs only one life below.
						erro = true;
					}
				}
				else
				{
					if(control.Scroll == false)
					{
						go.transform.GetChild(0).GetComponent<Renderer>().material = materialErrada;
						go.transform.GetChild(1).GetComponent<Renderer>().material = materialErrada;
					}
					erro = true;
				}
				listaNotasCriadas.Add(go);

				//cria Traco
				if(clave == 1)
				{
					if(notaUsuario == 1 || notaUsuario == 2 || notaUsuario == 22 || notaUsuario == 23)
					{
						posicao = new Vector3(notax - 0.3f, notay - 0.4f, notaz); //cria o vetor de posições do traso
						go = (GameObject) Instantiate(traco, posicao, Quaternion.identity); 
						listaTracosCriados.Add(go);
					}					
					if(notaUsuario == 24)
					{
						posicao = new Vector3(notax - 0.3f, notay - 0.4f, notaz); //cria o vetor de posições do traso
						go = (GameObject) Instantiate(traco, posicao, Quaternion.identity);
						listaTracosCriados.Add(go);
					}
				}
				else if(clave == 2)
				{
					if(notaUsuario == 1 || notaUsuario == 2 || notaUsuario == 5)
					{
						posicao = new Vector3(notax - 0.3f, notay - 0.4f, notaz); //cria o vetor de posições do traso
						go = (GameObject) Instantiate(traco, posicao, Quaternion.identity); 
						listaTracosCriados.Add(go);
					}	
					if(notaUsuario == 3 || notaUsuario == 4)
					{
						posicao = new Vector3(notax - 0.3f, notay - 0.2f, notaz); //cria o vetor de posições do traso
						go = (GameObject) Instantiate(traco, posicao, Quaternion.identity); 
						listaTracosCriados.Add(go);
					}
				}
				
				//cria Sustenido
				if (notaUsuario == 2 || notaUsuario == 4 || notaUsuario == 7 || notaUsuario == 9
				    || notaUsuario == 11 || notaUsuario == 14 || notaUsuario == 16
				    || notaUsuario == 19 || notaUsuario == 21 || notaUsuario == 23)
				{
					posicao = new Vector3(notax - 0.85f, notay - 0.45f, notaz); //cria o vetor de posições do Sustenido
					if(control.Scroll == false)
					{
						go = (GameObject) Instantiate(sustenido, posicao, Quaternion.identity);
						listaBemolSustenidoCriados.Add(go);
					}
					// The sharp sign is recoloured with the same right or wrong result as its
					// note. The sharp object is expected to have four child renderers.
					if(i < listaNotaSistema.Count)
						{
							if(ComparaNotaListas(listaNotaUsuario[i]))
							{
								if(control.Scroll == false)
								{
									go.transform.GetChild(0).GetComponent<Renderer>().material = materialCerta;
									go.transform.GetChild(1).GetComponent<Renderer>().material = materialCerta;
									go.transform.GetChild(2).GetComponent<Renderer>().material = materialCerta;
									go.transform.GetChild(3).GetComponent<Renderer>().material = materialCerta;
								}
							}
							else{
								if(control.Scroll == false)
								{
									go.transform.GetChild(0).GetComponent<Renderer>().material = materialErrada;
									go.transform.GetChild(1).GetComponent<Renderer>().material = materialErrada;
									go.transform.GetChild(2).GetComponent<Renderer>().material = materialErrada;
									go.transform.GetChild(3).GetComponent<Renderer>().material = materialErrada;
								}
							}
						}
						else
						{
							if(control.Scroll == false)
							{
								go.transform.GetChild(0).GetComponent<Renderer>().material = materialErrada;
								go.transform.GetChild(1).GetComponent<Renderer>().material = materialErrada;
								go.transform.GetChild(2).GetComponent<Renderer>().material = materialErrada;
								go.transform.GetChild(3).GetComponent<Renderer>().material = materialErrada;
							}
							
						}
				}
					
			}
		}
		//Testa se errou
		if(erro == true)
		{
			Vidas--;
		}
		//Coloca coração na tela
		PreencheVidas();
		//Testa se o usuario finalizou o teste
		if(numeroNotaTocada == qtdAcordes)
		{
			DestroieRenova();
		}
				
		//Testa se o usuario perdeu o jogo
		if(Vidas == 0)
		{
			// Esperar stops with this scene, so the time scale is restored before leaving it.
			Time.timeScale=1f;
			Application.LoadLevel(0); //Vai para a tela do Menu
		}
	}

	//_____________Preenche as imagens do coração no jogo
	void PreencheVidas()
	{
		GameObject aux;
		aux = GameObject.Find("Vidas");
		// Hearts are hidden from the first one onward as lives drop. Values outside 0 to 3 leave
		// the display unchanged.
		switch(Vidas)
		{
		case 3:
			aux.transform.FindChild("coracao_cheio1").gameObject.SetActive(true);
			aux.transform.FindChild("coracao_cheio2").gameObject.SetActive(true);
			aux.transform.FindChild("coracao_cheio3").gameObject.SetActive(true);
			break;
		case 2:
			aux.transform.FindChild("coracao_cheio1").gameObject.SetActive(false);
			aux.transform.FindChild("coracao_cheio2").gameObject.SetActive(true);
			aux.transform.FindChild("coracao_cheio3").gameObject.SetActive(true);
			break;
		case 1:
			aux.transform.FindChild("coracao_cheio1").gameObject.SetActive(false);
			aux.transform.FindChild("coracao_cheio2").gameObject.SetActive(false);
			aux.transform.FindChild("coracao_cheio3").gameObject.SetActive(true);
			break;
		case 0:
			aux.transform.FindChild("coracao_cheio1").gameObject.SetActive(false);
			aux.transform.FindChild("coracao_cheio2").gameObject.SetActive(false);
			aux.transform.FindChild("coracao_cheio3").gameObject.SetActive(false);
			break;
		}
	}
	
	//________________Contador
	void OnGUI()
	{
		GUIStyle style = new GUIStyle(GUI.skin.label);
		style.normal.textColor =Color.red;
	}
	
	//______________________________________CONTAGEM REGRESSIVA______________________
	IEnumerator Esperar()
	{
		// timeScale 0.1 slows the game instead of stopping it. WaitForSeconds uses scaled time, so
		// the wait lasts about 50 real seconds; then the normal time scale comes back.
		Time.timeScale=0.1f; // permite q o jogo continue rodando
		yield return new WaitForSeconds (5); // espera 5 segundos antes d retornar as contas do tempo
		Time.timeScale=1f;

	}
	
	//_________________________Destroi todas as notas da cena________________________________
	public void DestroieRenova()
	{
		StartCoroutine (Esperar ());
		
		for(int i = 0; i < listaNotasCriadas.Count; i++) //limpa todas as notas da tela
		{
			Destroy(listaNotasCriadas[i]);
		}
		for(int i = 0; i < listaBemolSustenidoCriados.Count; i++) //limpa todos os sustenidos da tela
		{
			Destroy(listaBemolSustenidoCriados[i]);
		}
		for(int i = 0; i < listaTracosCriados.Count; i++) //limpa todos os tracos da tela
		{
			Destroy(listaTracosCriados[i]);
		}
		
		//Limpa o vetorNotaSistema e o vetorNotaUsuario
		listaNotaSistema.Clear();
		listaNotaUsuario.Clear();
		// numeroNotaTocada is reset after InstanciarNotas. Nothing inside InstanciarNotas reads
		// it.
		InstanciarNotas();
		
		numeroNotaTocada = 0;
	}

	
	//_______________________________________SORTEIO ACORDE QUATRO NOTAS-----------------
	public int[] GerarAcordeQuatroNotas(int[] vet)
	{
		// Range(1,9) yields 1 to 8, so cases 9 and 10 are never picked.
		switch(Random.Range(1,9))
		{
		case 1:
			vet[0] = 4;vet[1] = 3;vet[2] = 2;
			break;
		case 2:
			vet[0] = 3;vet[1] = 4;vet[2] = 2;
			break;
		case 3:
			vet[0] = 4;vet[1] = 3;vet[2] = 4;
			break;
		case 4:
			vet[0] = 4;vet[1] = 3;vet[2] = 3;
			break;
		case 5:
			vet[0] = 4;vet[1] = 2;vet[2] = 4;
			break;
		case 6:
			vet[0] = 4;vet[1] = 4;vet[2] = 2;
			break;
		case 7:
			vet[0] = 3;vet[1] = 4;vet[2] = 3;
			break;
		case 8:
			vet[0] = 3;vet[1] = 4;vet[2] = 4;
			break;
		case 9:
			vet[0] = 3;vet[1] = 3;vet[2] = 4;
			break;
		case 10:
			vet[0] = 3;vet[1] = 3;vet[2] = 3;
			break;
		}
		return vet;
	}

	//_________________________________________SORTEIO ACORDE TRIADE_________________
	public int GeraAcordeTriade(int nota, int numnota)
	{
		if(numnota == 1)
		{
			// Above 17 the root only adds 3, so the middle note stays at or below 21. That leaves
			// room for the top note.
			if(nota < 18)
			{
				// Range(1,3) yields 1 or 2, picking a major (+4) or minor (+3) third with equal
				// chance.
				switch(Random.Range(1,3))
				{
				case 1:
					return (nota + 4);
				case 2:
					return (nota + 3);
				}
			}
			else
			{
				return (nota + 3);
			}
		}
		if(numnota == 2)
		{
			// From 21 up only +3 is used, so the top note does not pass 24.
			if(nota < 21)
			{
				switch(Random.Range(1,3))
				{
				case 1:
					return (nota + 4);
				case 2:
					return (nota + 3);
				}
			}
			else
			{
				return (nota + 3);
			}
		}
		
		// numnota 0 returns the root unchanged, which is why the chord loop calls this for i = 0
		// as well.
		return nota;
	}

	//______________________________Criar a ultima nota, para comparar e saber se usuario acaco o acordo correto_____
	public void GerarFimdeLista()
	{
		primeiranota = true;
		// The closing entry is 111 times maxToques, so it is a multiple of 111. Other code tells
		// it apart from a key with % 111 == 0. A key number (1 to 24) is never a multiple of 111,
		// so the two cannot be confused.
		listaNotaUsuario.Add(111*maxToques); //coloco essa nota como ultimo termo na lista do usuario
		// fim points at the closing entry itself. The loop in InstanciarNotaExpecifica uses i <
		// fim and therefore stops just before it.
		fim = listaNotaUsuario.Count - 1;
	}
	
	//_________________________Compara nota dentro das listas
	private bool ComparaNotaListas(int nota)
	{
		// Each chord occupies qtdNotas + 1 slots in listaNotaSistema: its notes followed by one
		// marker (111, 222, 333 or 444). So chord k, counting from 1, starts at
		// (k-1)*(qtdNotas+1). With qtdNotas = 3 and numeroNotaTocada = 2, the search covers
		// indices 4 to 6 and the marker at 7 is skipped.
		int posicaoComparacao = (numeroNotaTocada-1) * (qtdNotas + 1);
		// The upper bound is exclusive, so the trailing marker is never matched against a played
		// note.
		int posicaoComparacaoFinal = posicaoComparacao + qtdNotas;
			for(int i = posicaoComparacao; i < posicaoComparacaoFinal; i++)
			{
				if(listaNotaSistema[i] == nota)
				{
					return true;
				}
			}
		return false;
	}
	
	//-------------------------------Conta a quatidade de notas que o usuario tocou
	public void ContarNotaTocada()
	{
		auxNumeroNotaTocada = 0;
		for (int i = 0; i < listaNotaUsuario.Count; i++) {
			// Each multiple of 111 marks one finished chord, so this counts the chords the user
			// has closed so far. The count is recomputed from scratch on every call instead of
			// being incremented.
			if(listaNotaUsuario[i] % 111 == 0)
			{
				auxNumeroNotaTocada++;
			}
		}
		setNumeroNotaTocada(auxNumeroNotaTocada);
	}
	
	//=============== Preenche o vetor nota sistema
	void AdicionarVetorNotaSistema(int nota1)
	{
		listaNotaSistema.Add(nota1);
		listaNotaSistema.Add(111);
	}

	void AdicionarVetorNotaSistema(int nota1, int nota2)
	{
		listaNotaSistema.Add(nota1);
		listaNotaSistema.Add(nota2);
		listaNotaSistema.Add(222);
	}

	void AdicionarVetorNotaSistema(int nota1, int nota2, int nota3)
	{
		listaNotaSistema.Add(nota1);
		listaNotaSistema.Add(nota2);
		listaNotaSistema.Add(nota3);
		listaNotaSistema.Add(333);
	}
	
	void AdicionarVetorNotaSistema(int nota1, int nota2, int nota3, int nota4)
	{
		listaNotaSistema.Add(nota1);
		listaNotaSistema.Add(nota2);
		listaNotaSistema.Add(nota3);
		listaNotaSistema.Add(nota4);
		listaNotaSistema.Add(444);
	}
	
	void AdicionarVetorNotaSistema(int nota1, int nota2, int nota3, int nota4, int nota5)
	{
		listaNotaSistema.Add(nota1);
		listaNotaSistema.Add(nota2);
		listaNotaSistema.Add(nota3);
		listaNotaSistema.Add(nota4);
		listaNotaSistema.Add(nota5);
		listaNotaSistema.Add(555);
	}

	
	//_______________Coloriar Teclado
	void ColorirTeclado()
	{
		GameObject tecladoObjeto = GameObject.Find("TecladoComDuasOitavas");
		GameObject oitava;
		GameObject auxTecla;
		oitava = tecladoObjeto.transform.GetChild(0).gameObject;
		
		// Each octave object must have at least seven children in note-name order, matching the
		// seven colours. materialUp on ScriptTecla is set as well, so the key keeps its colour.
		for(int i = 0; i < 7; i++)
		{
			auxTecla = oitava.transform.GetChild(i).gameObject;
			auxTecla.transform.GetComponent<Renderer>().material = listaCoresTeclas[i];
			ScriptTecla script = (ScriptTecla) auxTecla.GetComponent(typeof(ScriptTecla));
			script.materialUp = listaCoresTeclas[i];
		}
		
		oitava = tecladoObjeto.transform.GetChild(1).gameObject;
		for(int i = 0; i < 7; i++)
		{
			auxTecla = oitava.transform.GetChild(i).gameObject;
			auxTecla.transform.GetComponent<Renderer>().material = listaCoresTeclas[i];
			ScriptTecla script = (ScriptTecla) auxTecla.GetComponent(typeof(ScriptTecla));
			script.materialUp = listaCoresTeclas[i];
		}
	}
	
	//______________Adicionar nota tocada pelo usuario
	public void AdicionarNotaVetorUsuario(int Nota)
	{
		listaNotaUsuario.Add(Nota);
		//Usado para saber a posição a partir de qual é para ser comparada a lista
		if(primeiranota == true)
		{
			inicio = listaNotaUsuario.Count - 1;
			primeiranota = false;
		}
		//Fecha a coluna quando o usuario tocou todas as suas notas
		if(listaNotaUsuario.Count - inicio == maxToques)
		{
			GerarFimdeLista();
			ContarNotaTocada();
			InstanciarNotaExpecifica();
		}
	}
	
	//Descobre a posição da nota de acordo com a clave
	float DescobrePosicao(int notaSistema)
	{
		// Each staff step is 0.2 units. A sharp shares the height of the natural below it, and
		// that pair forms one row here.
		if(clave == 1) 
		{
			switch (notaSistema)
			{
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
			}
		}
		
		if(clave == 2) 		
		{
			switch (notaSistema)
			{
			case 1:
				return 1.95f;
			case 2:
				return 1.95f;
			case 3:
				return 2.15f;
			case 4:
				return 2.15f;
			case 5:
				return 2.35f;
			case 6:
				return 2.55f;
			case 7:
				return 2.55f;
			case 8:
				return 2.75f;
			case 9:
				return 2.75f;
			case 10:
				return 2.95f;
			case 11:
				return 2.95f;
			case 12:
				return 3.15f;
			case 13:
				return 3.35f;
			case 14:
				return 3.35f;
			case 15:
				return 3.55f;
			case 16:
				return 3.55f;
			case 17:
				return 3.75f;
			case 18:
				return 3.95f;
			case 19:
				return 3.95f;
			case 20:
				return 4.15f;
			case 21:
				return 4.15f;
			case 22:
				return 4.35f;
			case 23:
				return 4.35f;
			case 24:
				return 4.55f;
			}
		}
		// Any clave other than 1 or 2, or a key outside 1 to 24, draws the note at y = 0.
		return 0f;
	}
}
