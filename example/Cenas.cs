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

	static GameObject Filho(string nome, GameObject pai)
	{
		GameObject filho = new GameObject(nome);
		filho.transform.SetParent(pai.transform);
		return filho;
	}
}
