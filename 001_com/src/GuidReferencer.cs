/*
 * Abstract component base whose subclasses return the GUID strings they reference.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class GuidReferencer : MonoBehaviour
{
	public abstract List<string> GetGuids();
}
