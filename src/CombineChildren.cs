/*
 * Merges child meshes at startup into one new child object per material. Start first keys a table
 * by every non-null shared material on child MeshRenderers. It then files each child MeshFilter
 * whose renderer has exactly one material as a CombineInstance under that material, and destroys
 * that renderer so only the merged copy is drawn. Finally it builds a child with a combined
 * MeshFilter and a MeshRenderer for each key.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[AddComponentMenu("Mesh/Combine Children")]
public class CombineChildren : MonoBehaviour {
	
	void Start () {	
	Matrix4x4 myTransform = transform.worldToLocalMatrix;
	Hashtable materialToMesh = new Hashtable();	
	MeshRenderer[] ob = GetComponentsInChildren<MeshRenderer>();	
		
	foreach (MeshRenderer child in ob)
	{
		foreach (Material material in child.sharedMaterials)
		{
			if (material != null && !materialToMesh.ContainsKey(material))
				materialToMesh.Add (material, new List<CombineInstance>());
		}
	}
	MeshFilter[] filters = GetComponentsInChildren<MeshFilter>();
	foreach (MeshFilter filter in filters)
	{	
		if (filter.sharedMesh == null) continue;
		Renderer curRenderer = filter.GetComponent<Renderer>();	
		
		if (curRenderer == null || curRenderer.sharedMaterial == null) continue;
		if (curRenderer.sharedMaterials.Length>1) continue;
			
			CombineInstance ci = new CombineInstance();
			ci.mesh = filter.sharedMesh;
			// Maps child vertices into this object's local space, which is why each combined
			// object sits at identity local transform.
			ci.transform = myTransform * filter.transform.localToWorldMatrix;
			((List<CombineInstance>)materialToMesh[curRenderer.sharedMaterial]).Add(ci);
			Destroy(curRenderer);
	}
		foreach (Material material in materialToMesh.Keys)
		{
			GameObject go = new GameObject("Combined mesh");		
			go.transform.parent = transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
			go.transform.localScale = Vector3.one;
			
		var filter = go.AddComponent < MeshFilter > ();
		filter.mesh.CombineMeshes(((List<CombineInstance>)materialToMesh[material]).ToArray(), true, true);		
		MeshRenderer mr = go.AddComponent<MeshRenderer>();
		mr.material = material;
		} 
	}
}
