using UnityEngine;

/// <summary>
/// The scenes as their scene files would hold them: only the objects and fields that the scripts look
/// up or use. Art is left blank.
/// </summary>
public static class Cenas
{
	/// <summary>Scene 0: the menu.</summary>
	public static void CenaMenu()
	{
		new GameObject("_GMMenu").AddComponent<ControlClass>().Splash = true;

		GameObject canvas = new GameObject("Canvas");
		Menu menu = canvas.AddComponent<Menu>();
		menu.menuJogar = Filho("menuJogar", canvas);
		menu.menuClave = Filho("menuClave", canvas);
		menu.menuNivel = Filho("menuNivel", canvas);
		menu.menuNumNotas = Filho("menuNumNotas", canvas);
		menu.ImagemLogo = Filho("ImagemLogo", canvas);
	}

	/// <summary>Scenes 1 and 2: the game, with the clef taken from ControlClass.</summary>
	public static void CenaJogo()
	{
		// The prefabs are assets, not in the scene until instantiated.
		GameObject nota = Engine.Asset(new GameObject("nota"));
		nota.AddComponent<ScriptNota>();
		Desenho("cabeca", nota, "nota");
		Desenho("haste", nota, "nota");
		GameObject traco = Engine.Asset(new GameObject("traco"));
		traco.AddComponent<ScriptTraco>();
		GameObject sustenido = Engine.Asset(new GameObject("sustenido"));
		sustenido.AddComponent<ScriptSustenido>();
		for (int i = 1; i <= 4; i++)
			Desenho("traco" + i, sustenido, "sustenido");

		ScriptGerarNota gerador = new GameObject("_GM").AddComponent<ScriptGerarNota>();
		gerador.nota = nota;
		gerador.traco = traco;
		gerador.sustenido = sustenido;
		gerador.bemol = Engine.Asset(new GameObject("bemol"));
		gerador.materialCerta = Material("certa");
		gerador.materialErrada = Material("errada");
		foreach (string cor in new[] { "dó", "ré", "mi", "fá", "sol", "lá", "si" })
			gerador.listaCoresTeclas.Add(Material(cor));

		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<ScriptToque>();

		GameObject vidas = new GameObject("Vidas");
		for (int i = 1; i <= 3; i++)
			Filho("coracao_cheio" + i, vidas);
		new GameObject("QuadroScroll");

		// Each octave holds its seven white keys in note-name order, then its five black keys, which are
		// shorter and stand nearer the camera.
		GameObject teclado = new GameObject("TecladoComDuasOitavas");
		Material branca = Material("tecla_branca"), preta = Material("tecla_preta"), pressionada = Material("tecla_pressionada");
		for (int oitava = 0; oitava < 2; oitava++)
		{
			GameObject pai = Filho("oitava" + (oitava + 1), teclado);
			for (int i = 0; i < 7; i++)
				Tecla(pai, new[] { 1, 3, 5, 6, 8, 10, 12 }[i] + 12 * oitava, -3.9f + 0.6f * (7 * oitava + i), -3.5f, 0, branca, pressionada);
			for (int i = 0; i < 5; i++)
				Tecla(pai, new[] { 2, 4, 7, 9, 11 }[i] + 12 * oitava, -3.6f + 0.6f * (7 * oitava + new[] { 0, 1, 3, 4, 5 }[i]), -3f, -0.1f, preta, pressionada);
		}
	}

	static void Tecla(GameObject oitava, int numero, float x, float y, float z, Material solta, Material pressionada)
	{
		GameObject tecla = Filho("tecla" + numero, oitava);
		tecla.transform.position = new Vector3(x, y, z);
		tecla.AddComponent<BoxCollider>().size = z == 0 ? new Vector3(0.6f, 2, 0.2f) : new Vector3(0.4f, 1, 0.2f);
		tecla.AddComponent<Renderer>();
		tecla.AddComponent<AudioSource>();
		ScriptTecla script = tecla.AddComponent<ScriptTecla>();
		script.materialUp = solta;
		script.materialDown = pressionada;
		script.NotaUsuario = numero;
	}

	static void Desenho(string nome, GameObject pai, string material)
	{
		Filho(nome, pai).AddComponent<Renderer>().material = Material(material);
	}

	static Material Material(string nome)
	{
		return new Material { name = nome };
	}

	static GameObject Filho(string nome, GameObject pai)
	{
		GameObject filho = new GameObject(nome);
		filho.transform.SetParent(pai.transform);
		return filho;
	}
}
