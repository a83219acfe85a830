using UnityEngine;

/// <summary>
/// Each frame, the distance from this object to the ten route points, in the order enemyRoam maps
/// them to its paths: RoofMove1 to RoofMove7, move, IdleP1 and IdleP2.
/// </summary>
public class Nearest : MonoBehaviour
{
	public static float dis1, dis2, dis3, dis4, dis5, dis6, dis7, dis8, dis9, dis10;

	private GameObject[] points;

	void Start ()
	{
		string[] names = { "RoofMove1", "RoofMove2", "RoofMove3", "RoofMove4", "RoofMove5", "RoofMove6", "RoofMove7", "move", "IdleP1", "IdleP2" };
		points = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			points[i] = GameObject.Find(names[i]);
		}
	}

	void Update ()
	{
		dis1 = Vector3.Distance(transform.position, points[0].transform.position);
		dis2 = Vector3.Distance(transform.position, points[1].transform.position);
		dis3 = Vector3.Distance(transform.position, points[2].transform.position);
		dis4 = Vector3.Distance(transform.position, points[3].transform.position);
		dis5 = Vector3.Distance(transform.position, points[4].transform.position);
		dis6 = Vector3.Distance(transform.position, points[5].transform.position);
		dis7 = Vector3.Distance(transform.position, points[6].transform.position);
		dis8 = Vector3.Distance(transform.position, points[7].transform.position);
		dis9 = Vector3.Distance(transform.position, points[8].transform.position);
		dis10 = Vector3.Distance(transform.position, points[9].transform.position);
	}
}
