// Stand-in for the Vectrosity line plug-in: it decodes packed points and records that a line is
// drawn and which object it follows, and draws nothing.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using UnityEngine;

namespace Vectrosity {

	public enum Visibility { Always }

	public enum Brightness { None }

	public class VectorLine {
		public Vector3[] points3;
		public bool drawn;

		public VectorLine (string name, Vector3[] points, Material material, float width) {
			points3 = points;
		}

		public void Draw () {
			drawn = true;
		}

		// Three little-endian 32-bit floats a point.
		public static Vector3[] BytesToVector3Array (byte[] bytes) {
			Vector3[] points = new Vector3[bytes.Length / 12];
			for (int i = 0; i < points.Length; i++) {
				points [i] = new Vector3 (Read (bytes, i * 12), Read (bytes, i * 12 + 4), Read (bytes, i * 12 + 8));
			}
			return points;
		}

		static float Read (byte[] bytes, int index) {
			return BinaryPrimitives.ReadSingleLittleEndian (bytes.AsSpan (index));
		}
	}

	public static class VectorManager {
		public static bool useDraw3D;
		public static Dictionary<GameObject, VectorLine> objectLines = new Dictionary<GameObject, VectorLine> ();

		public static void ObjectSetup (GameObject gameObject, VectorLine line, Visibility visibility, Brightness brightness) {
			objectLines [gameObject] = line;
		}
	}
}
