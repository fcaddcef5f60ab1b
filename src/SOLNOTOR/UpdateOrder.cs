using System.Collections.Generic;
using System.Data;

/// <summary>
/// The order in which a table adapter manager saves added and changed rows; deleted rows go last.
/// </summary>
public enum UpdateOrder
{
    /// <summary>Added rows first, then changed rows.</summary>
    InsertUpdateDelete = 0,

    /// <summary>Changed rows first, then added rows.</summary>
    UpdateInsertDelete = 1
}

/// <summary>
/// Finds the root of a row in a relation of a table to itself, for the row comparers of the managers.
/// </summary>
internal static class RelationRoot
{
    /// <summary>
    /// Follows the row's parents up to the first row that has none, or that was met before.
    /// </summary>
    /// <param name="row">The row.</param>
    /// <param name="relation">The relation of the table to itself.</param>
    /// <param name="distance">The number of parents between the row and its root.</param>
    /// <returns>The root row.</returns>
    internal static DataRow Find(DataRow row, DataRelation relation, out int distance)
    {
        var seen = new HashSet<DataRow> { row };
        DataRow root = row;
        distance = 0;
        DataRow parent = Parent(row, relation);
        while (parent != null && seen.Add(parent))
        {
            root = parent;
            distance++;
            parent = Parent(parent, relation);
        }

        return root;
    }

    /// <summary>
    /// Gets the parent of a row, read from its original values when it is deleted.
    /// </summary>
    /// <param name="row">The row.</param>
    /// <param name="relation">The relation.</param>
    /// <returns>The parent, or null.</returns>
    private static DataRow Parent(DataRow row, DataRelation relation)
    {
        return row.GetParentRow(relation, row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default);
    }
}
