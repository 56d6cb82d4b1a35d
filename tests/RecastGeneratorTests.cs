/*
 * Unit tests for RecastGenerator run against the UnityEngine stub, so each generator is built
 * through the stub's AddComponent on a fresh GameObject. Every assertion reads plain stub fields
 * such as activeSelf and childCount. The tests check that Reset restores the defaults and removes
 * children, and that each debug mesh hide or show call changes only its own objects. They also
 * check that the menu path comes from the class attribute.
 */
using System.Reflection;
using Recast;
using UnityEngine;
using Xunit;

public class RecastGeneratorTests
{
	static RecastGenerator Create()
	{
		return new GameObject().AddComponent<RecastGenerator>();
	}

	[Fact]
	public void ResetRestoresDefaultsAndDestroysChildren()
	{
		RecastGenerator generator = Create();
		new GameObject().transform.SetParent(generator.gameObject.transform);
		new GameObject().transform.SetParent(generator.gameObject.transform);
		// Non-default values are set first, so the assertions below show that Reset overwrote
		// them, including the null blacklist.
		generator.CellSize = 3;
		generator.TagBlacklist = null;
		generator.Reset();
		Assert.Equal(0, generator.gameObject.transform.childCount);
		Assert.Equal(10, generator.RecastDistance);
		Assert.Equal(1.0f, generator.CellSize);
		Assert.Equal(new[] { "EditorOnly" }, generator.TagBlacklist);
		Assert.Equal(32, generator.LayerWhitelist.Length);
		Assert.All(generator.LayerWhitelist, Assert.True);
	}

	[Fact]
	public void DebugRecastAndSpanMeshesHideAndShow()
	{
		RecastGenerator generator = Create();
		// No debug objects are assigned yet, so these calls must not throw, or the test fails.
		generator.HideDebugRecastMesh();
		generator.HideDebugSpanMesh();
		GameObject recast = generator.DebugRecastMeshObject = new GameObject();
		GameObject span = generator.DebugSpanMeshObject = new GameObject();
		generator.HideDebugRecastMesh();
		Assert.Equal((false, true), (recast.activeSelf, span.activeSelf));
		generator.HideDebugSpanMesh();
		generator.ShowDebugRecastMesh();
		Assert.Equal((true, false), (recast.activeSelf, span.activeSelf));
		generator.ShowDebugSpanMesh();
		Assert.True(span.activeSelf);
	}

	[Fact]
	public void DebugRegionMeshesHideAndShow()
	{
		RecastGenerator generator = Create();
		GameObject[] meshes = { new GameObject(), new GameObject(), new GameObject() };
		generator.DebugRegionSubMeshObject = meshes;
		generator.DebugRegionMeshObject = new GameObject();
		bool[] Active() => System.Array.ConvertAll(meshes, m => m.activeSelf);
		generator.HideAllDebugRegionMesh();
		// After hide-all, showing index 1 turns on only the middle sub-mesh, which gives false,
		// true, false.
		generator.ShowDebugRegionMesh(1);
		Assert.Equal(new[] { false, true, false }, Active());
		generator.ShowAllDebugRegionMesh();
		generator.HideDebugRegionMesh(2);
		Assert.Equal(new[] { true, true, false }, Active());
		// With the region parent cleared, the states stay true, true, false, so hide-all is
		// expected to do nothing.
		generator.DebugRegionMeshObject = null;
		generator.HideAllDebugRegionMesh();
		Assert.Equal(new[] { true, true, false }, Active());
	}

	[Fact]
	public void MenuPathIsReadFromAttribute()
	{
		Assert.Equal("RAIN/Recast/RecastGenerator", typeof(RecastGenerator).GetCustomAttribute<AddComponentMenu>().componentMenu);
	}
}
