/*
 * Picks random items weighted by integer chances. The constructor sorts entries by ascending
 * chance and stores running totals. Evaluate draws an integer in 1..total and returns the first
 * entry whose total reaches it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public sealed class DropTable<T>
{

    private class TableEntry
    {
        public T item;
        public int cumulativeChance;
    }

    private List<TableEntry> sortedEntries;

    public DropTable(IEnumerable<T> sourceItems, Func<T, int> chanceGetter)
    {
        sortedEntries = new List<TableEntry>();
        foreach (T item in sourceItems)
        {
            sortedEntries.Add(new TableEntry { item = item });
        }
        sortedEntries.Sort((TableEntry l, TableEntry r) =>
        {
            return chanceGetter(l.item) - chanceGetter(r.item);
        });
        int value = 0;
        for (int i = 0; i < sortedEntries.Count; i++)
        {
            var item = sortedEntries[i];
            item.cumulativeChance = value = chanceGetter(item.item) + value;
        }
    }

    public T Evaluate()
    {
        // For example, chances 1, 3 and 6 give totals 1, 4 and 10, and a draw of 3 returns the
        // second item. An empty table throws here.
        int value = UnityEngine.Random.Range(0, sortedEntries[sortedEntries.Count - 1].cumulativeChance) + 1;
        foreach (TableEntry item in sortedEntries)
        {
            if (value <= item.cumulativeChance)
                return item.item;
        }
        return sortedEntries[sortedEntries.Count - 1].item;
    }
}
