/*
 * Named tag with a string array of properties, filled by Level's parser.
 */
using UnityEngine;

public class Tag
{
	public string name = "";

	public string[] properties = new string[0];
}
