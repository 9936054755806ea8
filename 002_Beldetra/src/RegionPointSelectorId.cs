/*
 * Splits the baked NavMesh into per-region triangle meshes so that points can be picked inside a
 * cinema region. OnStart triangulates the NavMesh and maps each region to a MeshGroup. It then
 * sorts NavMesh triangles into the groups by testing their corners against region colliders, and
 * substitutes authored meshes for regions marked with AledAiNavMeshId. Finally it builds one child
 * mesh per group. The point queries sample those meshes and write into one shared PointResult.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using Assets.Beldetra.IoC.Cinema;
using BGLogging;
using Beldetra.Common;
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Common;
using Beldetra.Loader;
using Calratec.Extensions;
using UnityEngine.AI;
using BGLogging.Extensions;
using com.eliotlash.core.util;

/// <summary>
/// One instance is reused by RegionPointSelectorId, so each query overwrites the previous answer.
/// </summary>
public class PointResult
{
	public Vector3 position = Vector3.zero;
	public Quaternion rotation = Quaternion.identity;
	public bool isDestination;
}

/// <summary>
/// Triangle indices are only meaningful against the vertices array stored with them.
/// </summary>
public class MeshGroup
{
	public List<int> triangles = new List<int>();
	public Vector3[] vertices = new Vector3[0];
	public Dictionary<int, Vector3> triangleVert = new Dictionary<int, Vector3> ();
	public Mesh mesh;

	public void AddTriangleVert(int triangleId, Vector3 vert)
	{
		if (!triangleVert.ContainsKey (triangleId)) 
		{
			triangleVert.Add (triangleId, vert);		
		}
	}

	public void AddTriangle(int t1, int t2, int t3)
	{
		triangles.Add (t1);
		triangles.Add (t2);
		triangles.Add (t3);
	}

}

public class RegionPointSelectorId : Id
{
	public MeshFilter meshFilter;
	/// <summary>
	/// Several regions may map to one group, in which case they share its triangles and its single
	/// mesh.
	/// </summary>
	public Dictionary<CinemaRegion, MeshGroup> _dic = new Dictionary<CinemaRegion, MeshGroup>();

	PointResult result = new PointResult();
	private AiSubRegionId _previousSubRegion;
	private CinemaRegion _previousRegion;
	
	private Dictionary<CinemaRegion, AiSubRegionId> _aiSubRegions = new Dictionary<CinemaRegion, AiSubRegionId>();

	public CinemaRegion CurrentCinemaRegion { get; set; }

	protected override void OnStart()
	{
		base.OnStart();
		
		var cinemaChar = Finder.FindMe<CinemaCharacterView> ();
		var zoneViews = Finder.FindAll<ZoneView> ();

		var tris = NavMesh.CalculateTriangulation ();
		var verts = tris.vertices;
		var indices = NavMesh.CalculateTriangulation ().indices;
		
		var m = new Mesh ();
		m.vertices = verts;
		m.triangles = indices;
		meshFilter.mesh = m;
		var tri = m.triangles;
		
		// Order matters: groups must exist before triangles are sorted into them, and meshes are
		// built from the finished groups.
		SplitMeshGroupsIntoRegions (zoneViews);
		CreateAllMeshGroups (m, zoneViews);
		CreateFullMeshes (zoneViews, m );
	}

	private void SplitMeshGroupsIntoRegions(List<ZoneView> zones)
	{
		foreach(var z in zones)
		{
			var fids = z.FindAll<AiSubRegionId> ();
			var ng = new MeshGroup ();

			// Regions whose colliders sit under the same AiSubRegionId share one group, while a
			// zone without sub-regions puts all its regions into a single group.
			if (fids.Length > 0) 
			{
				foreach(var fid in fids)
				{
					ng = new MeshGroup();
					var cl = fid.FindAll<Collider>();
					
					foreach (Collider c in cl)
					{
						foreach (var r in z.cinemaZone.cinemaRegions)
						{
							if (r.collider == c)
							{
								if (!_dic.ContainsKey (r)) 
								{
									_dic.Add (r, ng);	
								}
								else
								{
									LogExtensions.LogWarning("Duplicate Region <{0}>", r.collider.name);
								}

								if (!_aiSubRegions.ContainsKey(r))
								{
									_aiSubRegions.Add(r, fid);
								}
							}
						}
					}		
				}
			}
			else
			{
				foreach (var r in z.cinemaZone.cinemaRegions)
				{
					// Dictionary.Add throws if another zone has already mapped this region.
					_dic.Add (r, ng);
				}							
			}
		}
	}

	private void CreateFullMeshes(List<ZoneView> zones, Mesh mesh )
	{
		foreach(var z in zones)
		{
			foreach (var r in z.cinemaZone.cinemaRegions)
			{
				// Every region must have been mapped by SplitMeshGroupsIntoRegions, or this throws
				// KeyNotFoundException.
				var d = _dic [r];

				// A shared group gets one mesh, named after the first region reached.
				if (d.mesh == null) 
				{
					var o = new GameObject ("<" + r.collider.name + ">");
					o.transform.parent = transform;
					var meshFilter = o.AddComponent<MeshFilter> ();

					var m = new Mesh ();
					m.vertices = d.vertices;
					m.triangles = d.triangles.ToArray();
					meshFilter.mesh = m;
					d.mesh = m;		
				}
			}
		}
	}

	private void CreateAllMeshGroups(Mesh mesh, List<ZoneView> zones )
	{
		var verts = mesh.vertices;
		var tris = mesh.triangles;
		var numTris = tris.Length / 3;

		for (int i = 0; i < numTris; i++)
		{
			var p1 = verts [tris [i * 3]];
			var p2 = verts [tris [i * 3 + 1]];
			var p3 = verts [tris [i * 3 + 2]];
			
			foreach(var z in zones)
			{
				foreach (var r in z.cinemaZone.cinemaRegions)
				{
					// Authored-mesh regions are left to ProcessAledAiNavMeshes, and blocking
					// regions receive no triangles.
					var aledAi = r.collider.FindMe<AledAiNavMeshId>();
					var aiBlocking = r.collider.FindMe<AiBlockingRegionId>();
					
					if (aledAi != null)
					{
						continue;
					}
					else if (aiBlocking == null)
					{
						var d = _dic [r];
						
						// A triangle joins the group if any corner lies inside the collider, so
						// edge triangles can land in two neighbouring groups.
						if (Contains (r.collider, p1) || Contains (r.collider, p2) || Contains (r.collider, p3))
						{
							d.AddTriangle (tris [i * 3], tris [i * 3 + 1], tris [i * 3 + 2]);	

							var fstParent = r.collider.FindFirstInParents<AiSubRegionId>();	
						}
						
						
						// Indices stay in full-NavMesh numbering, so the group needs the whole
						// vertex array.
						d.vertices = mesh.vertices;		
					}
				}
			}
		}

		// Runs after the NavMesh pass, so an authored mesh's vertex array is the one left on its
		// group.
		ProcessAledAiNavMeshes(zones);
	}
	
	// CREATES VALID MESHES FOR AI NAV MESH OVERIDES.
	private void ProcessAledAiNavMeshes(List<ZoneView> zones)
	{
		foreach(var z in zones)
		{
			foreach (var r in z.cinemaZone.cinemaRegions)
			{	
				var aiNavMeshId = r.collider.FindMe<AledAiNavMeshId>();

				if (aiNavMeshId != null)
				{
					var m = aiNavMeshId.GetComponent<MeshFilter>().mesh;
					var tris = m.triangles;
					var numTris = tris.Length / 3;
					var grp = _dic [r];

					for (int i = 0; i < numTris; i++)
					{
						var p1 = tris [i * 3];
						var p2 = tris [i * 3 + 1];
						var p3 = tris [i * 3 + 2];
					
						grp.AddTriangle (p1, p2, p3);
					}

					grp.vertices = m.vertices;		
				}
			}
		}
	}

	public PointResult GetRandomPoint(CinemaRegion region)
	{
		// A null region returns the previous result unchanged; rotation and isDestination are
		// never set here.
		if (region != null)
		{
			result.position = _dic[region].mesh.PickRandomPoint();
		}
		
		return result;
	}
	
	public PointResult ResolveRegionPointOutsideCircle(CinemaRegion region, Circle theCircle)
	{
		if (region != null)
		{
			// Throws KeyNotFoundException if the region has no AiSubRegionId mapping.
			var subRegion = _aiSubRegions[region];
			
			// A designated point gives an exact pose flagged as a destination; otherwise the
			// result is a random point outside the circle, and the old rotation is kept.
			if (subRegion.DesignatedPoint != null)
			{
				result.position = subRegion.DesignatedPoint.position;
				result.rotation = subRegion.DesignatedPoint.rotation;
				result.isDestination = true;
			}
			else
			{
				result.position = _dic[region].mesh.PickRandomPointsOutsideOfCircle(theCircle);
				
				result.isDestination = false;
			}
		}
		
		return result;
	}

	private bool Contains(Collider col, Vector3 point)
	{
		int CONTAINER_ID = 28;

		Vector3 point2 = col.bounds.center;
		Vector3 dir = point2 - point;
		int originalLayer = col.gameObject.layer;
		// Moving the collider to layer 28 isolates it for the mask, though any other collider
		// already on that layer also counts toward the parity.
		col.gameObject.layer = CONTAINER_ID;
		LayerMask mask = 1 << col.gameObject.layer;
		int hits = Physics.RaycastAll(point, dir, Mathf.Infinity, mask).Length;
		// Rays that start inside a collider do not hit it, so 0 hits means inside and 1 means
		// outside: a point inside a box gives 0, which is even, so the result is true.
		bool isContained = hits % 2 == 0;
		col.gameObject.layer = originalLayer;
		return isContained;
	}

	public AiSubRegionId GetAiSubRegion(ref CinemaRegion region)
	{
		AiSubRegionId subRegion;
		
		if (_aiSubRegions.TryGetValue(region, out subRegion))
		{
			_previousSubRegion = subRegion;
			_previousRegion = region;
			
			return subRegion;
		}

		// On a miss, region is overwritten with the last resolved region and that region's
		// sub-region is returned; before any hit, both are null.
		region = _previousRegion;
		
		return _previousSubRegion;
	}

	private void Update()
	{
		// Passes the latest picked position to DrawPoint in yellow every frame.
		result.position.DrawPoint(Color.yellow);
	}
}
