/*
 * Serializable value wrapping a single string id that refers to an alliance role.
 */
using System;

[Serializable]
public struct AllianceRoleReference
{
  public string id;
}
