/*
 * Holds the material that SetColor recolors and the MatrixColor that GetMatrixColor returns. Awake
 * registers Instance.
 */
using UnityEngine;

public class Generator : MonoBehaviour {

	public Material material;
	public Color MatrixColor;

	public static Generator Instance = null;

	void Awake () {
		Instance = this;
	}

	public void SetColor (Color color) {
		material.color = color;
	}

	public Color GetMatrixColor () {
		return MatrixColor;
	}
}
