/*
 * Builds a Vectrosity line from points stored in lineData's bytes, draws it in 3D, and binds it to
 * this object, always visible.
 */
using UnityEngine;
using Vectrosity;

public class VectorObject : MonoBehaviour {
	
	public TextAsset lineData;
	public Material material;
	
	void Start () {
		Vector3[] linePoints = VectorLine.BytesToVector3Array (lineData.bytes);
		var newLine = new VectorLine("Vector Shape", linePoints, material, 1.0f);
		
		VectorManager.useDraw3D = true;
		newLine.Draw();
		
		VectorManager.ObjectSetup (gameObject, newLine, Visibility.Always, Brightness.None);
	}
}
