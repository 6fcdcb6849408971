/*
 * Named record with an identifier and tags, filled by Level's parser.
 */
using UnityEngine;

public class Instance
{
	public string originalName = "";

	public string identifier = "";

	public Tag[] tags = new Tag[0];
}
