/*
 * Signature that returns a GameObject for a given section index of an SAPooledUITable.
 */
using UnityEngine;

public delegate GameObject SATablePopulateSectionHandle(SAPooledUITable table, int sectionIndex);
