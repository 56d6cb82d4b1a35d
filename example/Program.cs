// Plays the Unity editor's part for RecastGenerator.
using System;
using System.Reflection;
using Recast;
using UnityEngine;
using static System.Console;

// Plays the editor's part for a RecastGenerator and prints what each step changes. It reads the
// component menu path from the AddComponentMenu attribute, builds an owner with two child objects,
// attaches the generator and calls Reset, then prints the child count and the default settings. It
// then assigns fresh debug mesh objects and calls each hide and show method in turn, printing the
// activeSelf flags of the affected objects after each call through the local Run helper.
WriteLine("Menu: " + typeof(RecastGenerator).GetCustomAttribute<AddComponentMenu>().componentMenu);
GameObject owner = new GameObject();
new GameObject().transform.SetParent(owner.transform);
new GameObject().transform.SetParent(owner.transform);
RecastGenerator generator = owner.AddComponent<RecastGenerator>();
// The two children are parented before Reset, so the printed child count shows whether Reset
// removed them.
generator.Reset();
WriteLine($"Reset: children {owner.transform.childCount}, RecastDistance {generator.RecastDistance}, MaxSlopeInDegrees {generator.MaxSlopeInDegrees}, CellSize {generator.CellSize}, TagBlacklist {string.Join(",", generator.TagBlacklist)}");
// No debug recast mesh object is assigned yet, so this call covers the unset case.
generator.HideDebugRecastMesh();
WriteLine("HideDebugRecastMesh with none set: nothing happens");
GameObject[] recast = { generator.DebugRecastMeshObject = new GameObject() };
GameObject[] span = { generator.DebugSpanMeshObject = new GameObject() };
GameObject[] regions = generator.DebugRegionSubMeshObject = new[] { new GameObject(), new GameObject(), new GameObject() };
// The tests expect the region hide call to change nothing while this parent object is null, so it
// is set here.
generator.DebugRegionMeshObject = new GameObject();
void Run(string aName, Action aCall, GameObject[] aObjects)
{
	aCall();
	WriteLine(aName + ": active " + string.Join(",", Array.ConvertAll(aObjects, m => m.activeSelf)));
}
Run("HideDebugRecastMesh", generator.HideDebugRecastMesh, recast);
Run("ShowDebugRecastMesh", generator.ShowDebugRecastMesh, recast);
Run("HideDebugSpanMesh", generator.HideDebugSpanMesh, span);
Run("ShowDebugSpanMesh", generator.ShowDebugSpanMesh, span);
Run("HideAllDebugRegionMesh", generator.HideAllDebugRegionMesh, regions);
Run("ShowDebugRegionMesh(1)", () => generator.ShowDebugRegionMesh(1), regions);
Run("ShowAllDebugRegionMesh", generator.ShowAllDebugRegionMesh, regions);
