/*
 * Signature that builds a cell GameObject for one item at a cell index in an SAPooledUITable.
 */
using UnityEngine;

public delegate GameObject SATablePopulateCellHandle<T>(SAPooledUITable table, T item, int cellIndex);
