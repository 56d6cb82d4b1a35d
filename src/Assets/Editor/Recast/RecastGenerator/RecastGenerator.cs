/*
 * Holds the settings for building a walkable mesh from scene geometry, and switches its debug
 * meshes on and off. Reset restores the default values and deletes every child of the object. Each
 * Show or Hide method changes only the active flag of a stored GameObject. Each one returns early
 * when its root object is null, so callers may invoke it before any debug object has been
 * assigned.
 */
using UnityEngine;

namespace Recast
{
	[AddComponentMenu("RAIN/Recast/RecastGenerator")]
	public class RecastGenerator : MonoBehaviour
	{
		public bool UseRecastDistance;
		public float RecastDistance;
		public GameObject RecastObject;
		public float MaxSlopeInDegrees;
		public float CellSize;
		public float CellMergeHeight;
		public float CellStepHeight;
		public int MinRegionSize;
		public bool DebugRecastMesh;
		public GameObject DebugRecastMeshObject;
		public GameObject WalkableMeshObject;
		public GameObject NonWalkableMeshObject;
		
		public bool DebugSpanMesh;
		public GameObject DebugSpanMeshObject;
		
		public bool DebugRegionMeshOpen;
		public GameObject DebugRegionMeshObject;
		public bool[] DebugRegionSubMesh;
		public GameObject[] DebugRegionSubMeshObject;
		public bool TagBlacklistOpen;
		public string[] TagBlacklist;
		public bool TagUnwalkableOpen;
		public string[] TagUnwalkable;
		public bool LayerWhitelistOpen;
		public bool[] LayerWhitelist;
		public string NavGridFilename;
		/// <summary>
		/// Unity calls Reset when the component is first added or reset from the inspector, and
		/// here it also destroys every child object.
		/// </summary>
		public void Reset()
		{
			UseRecastDistance = true;
			RecastDistance = 10;
			RecastObject = null;
			MaxSlopeInDegrees = 45.0f;
			CellSize = 1.0f;
			CellMergeHeight = 1.0f;
			CellStepHeight = 1.0f;
			MinRegionSize = 0;
			DebugRecastMesh = false;
			DebugRecastMeshObject = null;
			WalkableMeshObject = null;
			NonWalkableMeshObject = null;
			DebugSpanMesh = false;
			DebugSpanMeshObject = null;
			
			DebugRegionMeshOpen = false;
			DebugRegionMeshObject = null;
			DebugRegionSubMesh = new bool[0];
			DebugRegionSubMeshObject = null;
			TagBlacklistOpen = false;
			TagBlacklist = new string[]{"EditorOnly"};
			TagUnwalkableOpen = false;
			TagUnwalkable = new string[0];
			LayerWhitelistOpen = false;
			// One flag per Unity layer (there are 32), and starting them all true leaves no layer
			// excluded.
			LayerWhitelist = new bool[32];
			for(int i = 0; i < 32; i++)
			{
				LayerWhitelist[i] = true;
			}
			NavGridFilename = "";
			// Always removes child 0, because destroying it shifts the remaining children down;
			// the count taken before the loop sets how many passes run, and any exception is
			// ignored so the loop keeps going.
			for(int i = gameObject.transform.childCount; i > 0; --i)
			{
				try
				{
					DestroyImmediate(gameObject.transform.GetChild(0).gameObject);
				}
				catch(System.Exception)
				{
				}
			}
			
		}
		public void ShowDebugRecastMesh()
		{
			if (DebugRecastMeshObject == null)
			{
				return;
			}
			DebugRecastMeshObject.SetActive(true);
		}
		public void HideDebugRecastMesh()
		{
			if (DebugRecastMeshObject == null)
			{
				return;
			}
			DebugRecastMeshObject.SetActive(false);
		}
		public void ShowDebugSpanMesh()
		{
			if (DebugSpanMeshObject == null)
			{
				return;
			}
			DebugSpanMeshObject.SetActive(true);
		}
		public void HideDebugSpanMesh()
		{
			if (DebugSpanMeshObject == null)
			{
				return;
			}
			DebugSpanMeshObject.SetActive(false);
		}
		public void ShowAllDebugRegionMesh()
		{
			if (DebugRegionMeshObject == null)
			{
				return;
			}
			// Only repeats the per-region call for each entry in the array, while the null check
			// guards the parent object and not the array.
			for (int i = 0; i < DebugRegionSubMeshObject.Length; i++)
			{
				ShowDebugRegionMesh(i);
			}
		}
		public void HideAllDebugRegionMesh()
		{
			if (DebugRegionMeshObject == null)
			{
				return;
			}
			for (int i = 0; i < DebugRegionSubMeshObject.Length; i++)
			{
				HideDebugRegionMesh(i);
			}
		}
		public void ShowDebugRegionMesh(int aRegion)
		{
			if (DebugRegionMeshObject == null)
			{
				return;
			}
			// aRegion indexes DebugRegionSubMeshObject directly, so it must lie between 0 and
			// Length - 1.
			DebugRegionSubMeshObject[aRegion].SetActive(true);
		}
		public void HideDebugRegionMesh(int aRegion)
		{
			if (DebugRegionMeshObject == null)
			{
				return;
			}
			DebugRegionSubMeshObject[aRegion].SetActive(false);
		}
	}
}
