using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sends the touch messages to the object under each finger: OnTouchDown when the touch begins,
/// OnTouchStay while it is held, OnTouchUp when it ends, and OnTouchExit when a finger that touched
/// it last frame is no longer on it. Goes on the game scenes' camera.
/// </summary>
public class ScriptToque : MonoBehaviour
{
	//Objeto que cada dedo tocou no quadro anterior
	private Dictionary<int, GameObject> tocados = new Dictionary<int, GameObject>();

	void Update()
	{
		Dictionary<int, GameObject> agora = new Dictionary<int, GameObject>();
		foreach (Touch toque in Input.touches)
		{
			RaycastHit acerto;
			if (!Physics.Raycast(Camera.main.ScreenPointToRay(toque.position), out acerto))
				continue;
			GameObject objeto = acerto.transform.gameObject;
			agora[toque.fingerId] = objeto;
			if (toque.phase == TouchPhase.Began)
				objeto.SendMessage("OnTouchDown", SendMessageOptions.DontRequireReceiver);
			else if (toque.phase == TouchPhase.Ended || toque.phase == TouchPhase.Canceled)
				objeto.SendMessage("OnTouchUp", SendMessageOptions.DontRequireReceiver);
			else
				objeto.SendMessage("OnTouchStay", SendMessageOptions.DontRequireReceiver);
		}

		//Dedos que sairam do objeto que tocavam
		foreach (KeyValuePair<int, GameObject> tocado in tocados)
		{
			GameObject objeto;
			if (!agora.TryGetValue(tocado.Key, out objeto) || objeto != tocado.Value)
				tocado.Value.SendMessage("OnTouchExit", SendMessageOptions.DontRequireReceiver);
		}
		tocados = agora;
	}
}
