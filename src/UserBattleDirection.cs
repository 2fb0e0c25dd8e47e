/*
 * Draws a four-armed shape whose arm lengths follow four percentages, as a mesh fanned around a
 * centre vertex. init caches the MeshFilter, the four full-length tips and the triangle list once.
 * show stores the percentages, and redraw rebuilds the vertices, uvs and triangles on the mesh.
 */
using UnityEngine;

public class UserBattleDirection : MonoBehaviour
{
	/// <summary>
	/// This is the arm length at 100 percent, so 50 percent places a tip 68 units from the centre.
	/// </summary>
	private const float max = 136f;
	private MeshFilter meshFilter;
	private Vector3[] points;
	private int[] triangles;
	private bool isInit;
	private int[] percents;

	private void init()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		meshFilter = GetComponent<MeshFilter> ();
		points = new Vector3[] {
			new Vector3(transform.position.x + max, transform.position.y, transform.position.z),
			new Vector3(transform.position.x, transform.position.y - max, transform.position.z),
			new Vector3(transform.position.x - max, transform.position.y, transform.position.z),
			new Vector3(transform.position.x, transform.position.y + max, transform.position.z)
		};
		// Four triangles fan out from vertex 0 through tips 1 to 4 and back to 1. Index 4 exists
		// only in the five-vertex array that redraw builds.
		triangles= new int[] {0, 1, 2, 0, 2, 3, 0, 3, 4, 0, 4, 1};
	}

	private void Awake()
	{
		init ();
	}

	/// <summary>
	/// percents needs at least four entries, in the order right, down, left, up.
	/// </summary>
	public void show(int[] percents)
	{
		init ();
		gameObject.SetActive(true);
		Utils.resetShaders (transform);
		this.percents = percents;
		redraw ();
	}

	public void hide()
	{
		gameObject.SetActive(false);
	}

	private void redraw()
	{
		// Each tip is scaled toward this transform along its axis. Vertex 0 is the
		// centre.
		Vector3[] vecs = new Vector3[5]{
			new Vector3(transform.position.x, transform.position.y, points[0].z),
			new Vector3(transform.position.x + max * percents[0] / 100f, transform.position.y, points[0].z),
			new Vector3(transform.position.x, transform.position.y - max * percents[1] / 100f, points[1].z),
			new Vector3(transform.position.x - max * percents[2] / 100f, transform.position.y, points[2].z),
			new Vector3(transform.position.x, transform.position.y + max * percents[3] / 100f, points[3].z)
		};
		Vector2[] uv = new Vector2[5]{
			new Vector2(transform.position.x, points[0].z),
			new Vector2(points[0].x * percents[0] / 100f, points[0].z),
			new Vector2(points[1].x * percents[1] / 100f, points[1].z),
			new Vector2(points[2].x * percents[2] / 100f, points[2].z),
			new Vector2(points[3].x * percents[3] / 100f, points[3].z)
		};
		meshFilter.mesh.vertices = vecs;
		meshFilter.mesh.uv = uv;
		// Triangles are set last so that every index they use already names one of the five new
		// vertices.
		meshFilter.mesh.triangles = triangles;
	}
}
