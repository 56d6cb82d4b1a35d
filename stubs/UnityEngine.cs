// Stand-in for the Unity engine: only the UnityEngine members that Recast.RecastGenerator and its editor's part use.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AddComponentMenu : System.Attribute
	{
		public string componentMenu;
		public AddComponentMenu(string aMenuName)
		{
			componentMenu = aMenuName;
		}
	}
	public class Object
	{
		/// <summary>
		/// In this stub, this only detaches a GameObject from its parent; Unity destroys the object
		/// and its children immediately.
		/// </summary>
		public static void DestroyImmediate(Object aObject)
		{
			(aObject as GameObject)?.transform.SetParent(null);
		}
	}
	public class GameObject : Object
	{
		public Transform transform;
		public bool activeSelf = true;
		public GameObject()
		{
			transform = new Transform { gameObject = this };
		}
		public void SetActive(bool aValue)
		{
			activeSelf = aValue;
		}
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			return new T { gameObject = this };
		}
	}
	public class Transform
	{
		public GameObject gameObject;
		Transform Parent;
		List<Transform> Children = new();
		public int childCount => Children.Count;
		public Transform GetChild(int aIndex)
		{
			return Children[aIndex];
		}
		public void SetParent(Transform aParent)
		{
			Parent?.Children.Remove(this);
			Parent = aParent;
			aParent?.Children.Add(this);
		}
	}
	public class MonoBehaviour : Object
	{
		public GameObject gameObject;
	}
}
