/*
 * Signature that returns a GameObject for an item at a section and row index of an
 * SAPooledUITable.
 */
using UnityEngine;

public delegate GameObject SATablePopulateSectionRowHandle<T>(SAPooledUITable table, T item, int sectionIndex, int rowIndex);
