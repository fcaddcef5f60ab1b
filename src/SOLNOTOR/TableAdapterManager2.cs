using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using MySqlConnector;
using System.Diagnostics;

/// <summary>Saves the changes of the products data set through its table adapter in one transaction.</summary>
[Designer("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerDesigner, Microsoft.VSDesigner, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
[System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapterManager")]
[ToolboxItem(true)]
public sealed partial class TableAdapterManager2 : Component
{
    private UpdateOrder updateOrder;

    private ProductsTableAdapter productsTableAdapter;

    private bool backupDataSetBeforeUpdate;

    private IDbConnection connection;

    public TableAdapterManager2()
    {
    }

    public UpdateOrder GetUpdateOrder()
    {
        return this.updateOrder;
    }

    public void SetUpdateOrder(UpdateOrder value)
    {
        this.updateOrder = value;
    }

    public ProductsTableAdapter GetTableAdapter()
    {
        return this.productsTableAdapter;
    }

    public void SetTableAdapter(ProductsTableAdapter value)
    {
        this.productsTableAdapter = value;
    }

    public bool GetBackupOnUpdate()
    {
        return this.backupDataSetBeforeUpdate;
    }

    public void SetBackupOnUpdate(bool value)
    {
        this.backupDataSetBeforeUpdate = value;
    }

    public IDbConnection GetConnection()
    {
        if (this.connection != null)
        {
            return this.connection;
        }

        if (this.productsTableAdapter != null && this.productsTableAdapter.Connection() != null)
        {
            return this.productsTableAdapter.Connection();
        }

        return null;
    }

    public void SetConnection(IDbConnection value)
    {
        this.connection = value;
    }

    public int CountTableAdapters()
    {
        int count = 0;
        if (this.productsTableAdapter != null)
        {
            count++;
        }

        return count;
    }

    /// <summary>Saves the modified rows that have not been saved yet.</summary>
    [DebuggerNonUserCode]
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    private int UpdateUpdatedRows(SOLNOTOR.ProductsDS dataSet, List<DataRow> allChangedRows, List<DataRow> allAddedRows)
    {
        int result = 0;
        if (this.productsTableAdapter != null)
        {
            DataRow[] updatedRows = dataSet.GetProductsTable().Select(null, null, DataViewRowState.ModifiedCurrent);
            updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
            if (updatedRows != null && updatedRows.Length > 0)
            {
                result += this.productsTableAdapter.UpdateRows(updatedRows);
                allChangedRows.AddRange(updatedRows);
            }
        }

        return result;
    }

    /// <summary>Saves the added rows.</summary>
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    [DebuggerNonUserCode]
    private int UpdateInsertedRows(SOLNOTOR.ProductsDS dataSet, List<DataRow> allAddedRows)
    {
        int result = 0;
        if (this.productsTableAdapter != null)
        {
            DataRow[] addedRows = dataSet.GetProductsTable().Select(null, null, DataViewRowState.Added);
            if (addedRows != null && addedRows.Length > 0)
            {
                result += this.productsTableAdapter.UpdateRows(addedRows);
                allAddedRows.AddRange(addedRows);
            }
        }

        return result;
    }

    /// <summary>Saves the deleted rows.</summary>
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    [DebuggerNonUserCode]
    private int UpdateDeletedRows(SOLNOTOR.ProductsDS dataSet, List<DataRow> allChangedRows)
    {
        int result = 0;
        if (this.productsTableAdapter != null)
        {
            DataRow[] deletedRows = dataSet.GetProductsTable().Select(null, null, DataViewRowState.Deleted);
            if (deletedRows != null && deletedRows.Length > 0)
            {
                result += this.productsTableAdapter.UpdateRows(deletedRows);
                allChangedRows.AddRange(deletedRows);
            }
        }

        return result;
    }

    /// <summary>Leaves out the rows that were just added.</summary>
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    [DebuggerNonUserCode]
    private DataRow[] GetRealUpdatedRows(DataRow[] updatedRows, List<DataRow> allAddedRows)
    {
        if (updatedRows == null || updatedRows.Length < 1)
        {
            return updatedRows;
        }

        if (allAddedRows == null || allAddedRows.Count < 1)
        {
            return updatedRows;
        }

        var realUpdatedRows = new List<DataRow>();
        foreach (DataRow row in updatedRows)
        {
            if (!allAddedRows.Contains(row))
            {
                realUpdatedRows.Add(row);
            }
        }

        return realUpdatedRows.ToArray();
    }

    /// <summary>Saves all changes of the data set in one transaction.</summary>
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    [DebuggerNonUserCode]
    public int Update(SOLNOTOR.ProductsDS dataSet)
    {
        if (dataSet == null)
        {
            throw new ArgumentNullException(ResourceStrings.GetString(1834644645));
        }

        if (!dataSet.HasChanges())
        {
            return 0;
        }

        if (this.productsTableAdapter != null && !this.ConnectionMatches(this.productsTableAdapter.Connection()))
        {
            throw new ArgumentException(ResourceStrings.GetString(1834631528));
        }

        IDbConnection workConnection = this.GetConnection();
        if (workConnection == null)
        {
            throw new ApplicationException(ResourceStrings.GetString(1834644651));
        }

        bool workConnOpened = false;
        if ((workConnection.State & ConnectionState.Broken) == ConnectionState.Broken)
        {
            workConnection.Close();
        }

        if (workConnection.State == ConnectionState.Closed)
        {
            workConnection.Open();
            workConnOpened = true;
        }

        IDbTransaction workTransaction = workConnection.BeginTransaction();
        if (workTransaction == null)
        {
            throw new ApplicationException(ResourceStrings.GetString(1834644484));
        }

        var allChangedRows = new List<DataRow>();
        var allAddedRows = new List<DataRow>();
        var adaptersWithAcceptChangesDuringUpdate = new List<DataAdapter>();
        var revertConnections = new Dictionary<object, IDbConnection>();
        int result = 0;
        DataSet backupDataSet = null;
        if (this.GetBackupOnUpdate())
        {
            backupDataSet = new DataSet();
            backupDataSet.Merge(dataSet);
        }

        try
        {
            try
            {
                if (this.productsTableAdapter != null)
                {
                    revertConnections.Add(this.productsTableAdapter, this.productsTableAdapter.Connection());
                    this.productsTableAdapter.SetConnection((MySqlConnection)workConnection);
                    this.productsTableAdapter.SetTransaction((MySqlTransaction)workTransaction);
                    if (this.productsTableAdapter.Adapter().AcceptChangesDuringUpdate)
                    {
                        this.productsTableAdapter.Adapter().AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this.productsTableAdapter.Adapter());
                    }
                }

                if (this.GetUpdateOrder() == UpdateOrder.UpdateInsertDelete)
                {
                    result += this.UpdateUpdatedRows(dataSet, allChangedRows, allAddedRows);
                    result += this.UpdateInsertedRows(dataSet, allAddedRows);
                }
                else
                {
                    result += this.UpdateInsertedRows(dataSet, allAddedRows);
                    result += this.UpdateUpdatedRows(dataSet, allChangedRows, allAddedRows);
                }

                result += this.UpdateDeletedRows(dataSet, allChangedRows);
                workTransaction.Commit();

                foreach (DataRow row in allAddedRows.ToArray())
                {
                    row.AcceptChanges();
                }

                foreach (DataRow row in allChangedRows.ToArray())
                {
                    row.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                workTransaction.Rollback();
                if (this.GetBackupOnUpdate())
                {
                    dataSet.Clear();
                    dataSet.Merge(backupDataSet);
                }
                else
                {
                    foreach (DataRow row in allAddedRows.ToArray())
                    {
                        row.AcceptChanges();
                        row.SetAdded();
                    }
                }

                throw ex;
            }
        }
        finally
        {
            if (workConnOpened)
            {
                workConnection.Close();
            }

            if (this.productsTableAdapter != null)
            {
                this.productsTableAdapter.SetConnection((MySqlConnection)revertConnections[this.productsTableAdapter]);
                this.productsTableAdapter.SetTransaction(null);
            }

            foreach (DataAdapter adapter in adaptersWithAcceptChangesDuringUpdate.ToArray())
            {
                adapter.AcceptChangesDuringUpdate = true;
            }
        }

        return result;
    }

    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    [DebuggerNonUserCode]
    protected void SortRows(DataRow[] rows, DataRelation relation, bool childFirst)
    {
        Array.Sort(rows, new RowOrderComparer(relation, childFirst));
    }

    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    [DebuggerNonUserCode]
    protected bool ConnectionMatches(IDbConnection inputConnection)
    {
        if (this.connection != null)
        {
            return true;
        }

        if (this.GetConnection() == null || inputConnection == null)
        {
            return true;
        }

        if (string.Equals(this.GetConnection().ConnectionString, inputConnection.ConnectionString, StringComparison.Ordinal))
        {
            return true;
        }

        return false;
    }

    /// <summary>Orders rows by their position in a relation.</summary>
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    private sealed partial class RowOrderComparer : IComparer<DataRow>
    {
        private DataRelation relation;

        private int childFirst;

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal RowOrderComparer(DataRelation relation, bool childFirst)
        {
            this.relation = relation;
            if (childFirst)
            {
                this.childFirst = -1;
            }
            else
            {
                this.childFirst = 1;
            }
        }

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [DebuggerNonUserCode]
        public int Compare(DataRow row1, DataRow row2)
        {
            if (object.ReferenceEquals(row1, row2))
            {
                return 0;
            }

            if (row1 == null)
            {
                return -1;
            }

            if (row2 == null)
            {
                return 1;
            }

            int distance1 = 0;
            DataRow root1 = this.GetRoot(row1, out distance1);
            int distance2 = 0;
            DataRow root2 = this.GetRoot(row2, out distance2);
            if (object.ReferenceEquals(root1, root2))
            {
                return this.childFirst * distance1.CompareTo(distance2);
            }

            if (root1.Table.Rows.IndexOf(root1) < root2.Table.Rows.IndexOf(root2))
            {
                return -1;
            }

            return 1;
        }

        /// <summary>
        /// Finds the root of a row in the relation and its distance from it.
        /// </summary>
        [DebuggerNonUserCode]
        private DataRow GetRoot(DataRow row, out int distance)
        {
            return RelationRoot.Find(row, this.relation, out distance);
        }
    }
}
