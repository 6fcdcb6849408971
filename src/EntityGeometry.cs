/*
 * Entity with top edge points; Level fills them, already scaled and rotated.
 */
using UnityEngine;

public class EntityGeometry : Entity
{
	public Vector3[] topEdges = new Vector3[0];
}
