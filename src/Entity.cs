/*
 * Base class holding originalName; Level fills it from a 64-char field.
 */
using UnityEngine;

public class Entity
{
	public string originalName = "";
}
