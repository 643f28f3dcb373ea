// Stand-in for the Unity engine, not the engine itself: touches, the camera, colliders and ray
// casts, with the plainest camera mapping: a screen point is the world point (x, y) in front of it.
using System;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum SendMessageOptions { DontRequireReceiver }

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform { get; internal set; }
	}

	public class BoxCollider : Component
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = new Vector3(1, 1, 1);
	}

	public class Camera : Component
	{
		/// <summary>The first active camera of the scene.</summary>
		public static Camera main
		{
			get { return Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		/// <summary>A ray from the camera's depth, through the world point (x, y), straight ahead along z.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
		}
	}

	public static class Physics
	{
		/// <summary>The nearest box collider of an active object that the ray meets.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float maisPerto = float.PositiveInfinity;
			foreach (BoxCollider caixa in Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<BoxCollider>()).Where(c => c != null))
			{
				float entrada = 0, saida = float.PositiveInfinity;
				for (int eixo = 0; eixo < 3; eixo++)
				{
					float origem = ray.origin[eixo], direcao = ray.direction[eixo];
					float centro = caixa.transform.position[eixo] + caixa.center[eixo], meio = caixa.size[eixo] / 2;
					if (direcao == 0)
					{
						if (Math.Abs(origem - centro) > meio)
							saida = -1;
						continue;
					}
					float t1 = (centro - meio - origem) / direcao, t2 = (centro + meio - origem) / direcao;
					entrada = Math.Max(entrada, Math.Min(t1, t2));
					saida = Math.Min(saida, Math.Max(t1, t2));
				}
				if (entrada <= saida && entrada < maisPerto)
				{
					maisPerto = entrada;
					hitInfo.transform = caixa.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}
}
