using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;

/// <summary>
/// TableAdapterManager.
/// </summary>
[HelpKeywordAttribute("vs.data.TableAdapterManager")]
[ToolboxItem(true)]
[DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerDesigner, Microsoft.VSD" +
    "esigner, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
public sealed partial class CompanyInfoAdapterManager : Component
{
    private UpdateOrder _updateOrder;

    private bool _backupDataSetBeforeUpdate;

    private IDbConnection _connection;

    /// <summary>
    /// Initializes a new instance of the CompanyInfoAdapterManager class.
    /// </summary>
    public CompanyInfoAdapterManager()
    {
    }

    /// <summary>
    /// Gets the order in which inserts and updates are applied.
    /// </summary>
    /// <returns>Update order for the table adapters.</returns>
    public UpdateOrder GetUpdateOrder()
    {
        return this._updateOrder;
    }

    /// <summary>
    /// Sets the order in which inserts and updates are applied.
    /// </summary>
    /// <param name="value">Update order for the table adapters.</param>
    public void SetUpdateOrder(UpdateOrder value)
    {
        this._updateOrder = value;
    }

    /// <summary>
    /// Gets a value indicating whether the contents of the DataSet are backed up before updating.
    /// </summary>
    /// <returns>Back up option for the table adapters.</returns>
    public bool GetSnapshotEnabled()
    {
        return this._backupDataSetBeforeUpdate;
    }

    /// <summary>
    /// Sets a value indicating whether the contents of the DataSet are backed up before updating.
    /// </summary>
    /// <param name="value">Back up option for the table adapters.</param>
    public void SetSnapshotEnabled(bool value)
    {
        this._backupDataSetBeforeUpdate = value;
    }

    /// <summary>
    /// Gets the database connection for the table adapters.
    /// </summary>
    /// <returns>Database connection for the table adapters.</returns>
    public IDbConnection GetConnection()
    {
        if ((this._connection != null))
        {
            return this._connection;
        }

        return null;
    }

    /// <summary>
    /// Sets the database connection for the table adapters.
    /// </summary>
    /// <param name="value">Database connection for the table adapters.</param>
    public void SetConnection(IDbConnection value)
    {
        this._connection = value;
    }

    /// <summary>
    /// Gets the number of table adapters in the manager.
    /// </summary>
    /// <returns>Number of table adapters.</returns>
    public int CountTableAdapters()
    {
        int count = 0;
        return count;
    }

    /// <summary>
    /// Update All Hierarchical.
    /// </summary>
    [DebuggerNonUserCode()]
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    public int UpdateAll(SOLNOTOR.CompanyInfoDS dataSet)
    {
        if ((dataSet == null))
        {
            throw new System.ArgumentNullException("dataSet");
        }

        if (!dataSet.HasChanges())
        {
            return 0;
        }

        IDbConnection workConnection = this.GetConnection();
        if ((workConnection == null))
        {
            throw new System.ApplicationException("TableAdapterManager無法取得要更新資料的連接。您可以將適當的連接");
        }

        bool workConnOpened = false;
        if (((workConnection.State & ConnectionState.Broken) == ConnectionState.Broken))
        {
            workConnection.Close();
        }

        if (workConnection.State == ConnectionState.Closed)
        {
            workConnection.Open();
            workConnOpened = true;
        }

        IDbTransaction workTransaction = workConnection.BeginTransaction();
        if ((workTransaction == null))
        {
            throw new System.ApplicationException("TableAdapterManager無法開始執行具有交易的更新。您選擇的connect" +
                    "ion provider 可能不支援交易功能。如果是這種情況，請將TableAdapterManager.Up" +
                    "dateMode設定為NoTransaction。");
        }

        System.Collections.Generic.List<System.Data.DataRow> allChangedRows = new System.Collections.Generic.List<System.Data.DataRow>();
        System.Collections.Generic.List<System.Data.DataRow> allAddedRows = new System.Collections.Generic.List<System.Data.DataRow>();
        System.Collections.Generic.List<System.Data.Common.DataAdapter> adaptersWithAcceptChangesDuringUpdate = new System.Collections.Generic.List<System.Data.Common.DataAdapter>();
        System.Collections.Generic.Dictionary<object, System.Data.IDbConnection> revertConnections = new System.Collections.Generic.Dictionary<object, System.Data.IDbConnection>();
        int result = 0;
        System.Data.DataSet backupDataSet = null;
        if (this.GetSnapshotEnabled())
        {
            backupDataSet = new System.Data.DataSet();
            backupDataSet.Merge(dataSet);
        }

        try
        {
            if ((this.GetUpdateOrder() == UpdateOrder.UpdateInsertDelete))
            {
                result = (result + this.UpdateUpdatedRows(dataSet, allChangedRows, allAddedRows));
                result = (result + this.UpdateInsertedRows(dataSet, allAddedRows));
            }
            else
            {
                result = (result + this.UpdateInsertedRows(dataSet, allAddedRows));
                result = (result + this.UpdateUpdatedRows(dataSet, allChangedRows, allAddedRows));
            }

            result = (result + this.UpdateDeletedRows(dataSet, allChangedRows));
            workTransaction.Commit();
            if ((0 < allAddedRows.Count))
            {
                System.Data.DataRow[] rows = new System.Data.DataRow[allAddedRows.Count];
                allAddedRows.CopyTo(rows);
                for (int i = 0; (i < rows.Length); i = (i + 1))
                {
                    System.Data.DataRow row = rows[i];
                    row.AcceptChanges();
                }
            }

            if ((0 < allChangedRows.Count))
            {
                System.Data.DataRow[] rows = new System.Data.DataRow[allChangedRows.Count];
                allChangedRows.CopyTo(rows);
                for (int i = 0; (i < rows.Length); i = (i + 1))
                {
                    System.Data.DataRow row = rows[i];
                    row.AcceptChanges();
                }
            }
        }
        catch (System.Exception ex)
        {
            workTransaction.Rollback();
            if (this.GetSnapshotEnabled())
            {
                dataSet.Clear();
                dataSet.Merge(backupDataSet);
            }
            else if ((0 < allAddedRows.Count))
            {
                System.Data.DataRow[] rows = new System.Data.DataRow[allAddedRows.Count];
                allAddedRows.CopyTo(rows);
                for (int i = 0; (i < rows.Length); i = (i + 1))
                {
                    System.Data.DataRow row = rows[i];
                    row.AcceptChanges();
                    row.SetAdded();
                }
            }

            throw ex;
        }
        finally
        {
            if (workConnOpened)
            {
                workConnection.Close();
            }

            if ((0 < adaptersWithAcceptChangesDuringUpdate.Count))
            {
                System.Data.Common.DataAdapter[] adapters = new System.Data.Common.DataAdapter[adaptersWithAcceptChangesDuringUpdate.Count];
                adaptersWithAcceptChangesDuringUpdate.CopyTo(adapters);
                for (int i = 0; (i < adapters.Length); i = (i + 1))
                {
                    System.Data.Common.DataAdapter adapter = adapters[i];
                    adapter.AcceptChangesDuringUpdate = true;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Update Rows in Top-Down Order.
    /// </summary>
    [DebuggerNonUserCode()]
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    private int UpdateUpdatedRows(SOLNOTOR.CompanyInfoDS dataSet, System.Collections.Generic.List<System.Data.DataRow> allChangedRows, System.Collections.Generic.List<System.Data.DataRow> allAddedRows)
    {
        int result = 0;
        return result;
    }

    /// <summary>
    /// Insert Rows in Top-Down Order.
    /// </summary>
    [DebuggerNonUserCode()]
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    private int UpdateInsertedRows(SOLNOTOR.CompanyInfoDS dataSet, System.Collections.Generic.List<System.Data.DataRow> allAddedRows)
    {
        int result = 0;
        return result;
    }

    /// <summary>
    /// Delete Rows in Child-Parent Order.
    /// </summary>
    [DebuggerNonUserCode()]
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    private int UpdateDeletedRows(SOLNOTOR.CompanyInfoDS dataSet, System.Collections.Generic.List<System.Data.DataRow> allChangedRows)
    {
        int result = 0;
        return result;
    }

    /// <summary>
    /// Update Selected Rows.
    /// </summary>
    [DebuggerNonUserCode()]
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    private System.Data.DataRow[] GetRealUpdatedRows(System.Data.DataRow[] rows, System.Collections.Generic.List<System.Data.DataRow> allAddedRows)
    {
        if (((rows == null)
                    || (1 > rows.Length)))
        {
            return rows;
        }

        if (((allAddedRows == null)
                    || (1 > allAddedRows.Count)))
        {
            return rows;
        }

        System.Collections.Generic.List<System.Data.DataRow> filteredRows = new System.Collections.Generic.List<System.Data.DataRow>();
        int i = 0;
        for (; (i < rows.Length); i = (i + 1))
        {
            System.Data.DataRow row = rows[i];
            if ((allAddedRows.Contains(row) != true))
            {
                filteredRows.Add(row);
            }
        }

        return filteredRows.ToArray();
    }

    /// <summary>
    /// Sort Self-Referenced Rows.
    /// </summary>
    [DebuggerNonUserCode()]
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    protected void SortRows(System.Data.DataRow[] rows, System.Data.DataRelation relation, bool childFirst)
    {
        System.Array.Sort(rows, new RelationRowComparer(relation, childFirst));
    }

    /// <summary>
    /// Match Table Adapter Connection.
    /// </summary>
    [DebuggerNonUserCode()]
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    protected bool IsSameConnection(IDbConnection dataSetConnection)
    {
        if ((this._connection != null))
        {
            return true;
        }

        if (((this.GetConnection() == null)
                    || (dataSetConnection == null)))
        {
            return true;
        }

        if (string.Equals(this.GetConnection().ConnectionString, dataSetConnection.ConnectionString, StringComparison.Ordinal))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Compares related rows so that parent and child rows are ordered.
    /// </summary>
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    private sealed partial class RelationRowComparer : System.Collections.Generic.IComparer<System.Data.DataRow>
    {
        private System.Data.DataRelation _relation;

        private int _childFirst;

        /// <summary>
        /// Initializes a new instance of the RelationRowComparer class.
        /// </summary>
        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal RelationRowComparer(System.Data.DataRelation relation, bool childFirst)
        {
            this._relation = relation;
            if (childFirst)
            {
                this._childFirst = -1;
            }
            else
            {
                this._childFirst = 1;
            }
        }

        /// <summary>
        /// Compares two related rows by their depth below a common root.
        /// </summary>
        [DebuggerNonUserCode()]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public int Compare(System.Data.DataRow left, System.Data.DataRow right)
        {
            if (object.ReferenceEquals(left, right))
            {
                return 0;
            }

            if ((left == null))
            {
                return -1;
            }

            if ((right == null))
            {
                return 1;
            }

            int leftDepth = 0;
            System.Data.DataRow leftTest = this.GetRoot(left, out leftDepth);
            int rightDepth = 0;
            System.Data.DataRow rightTest = this.GetRoot(right, out rightDepth);
            if (object.ReferenceEquals(leftTest, rightTest))
            {
                return (this._childFirst * leftDepth.CompareTo(rightDepth));
            }

            if ((leftTest.Table.Rows.IndexOf(leftTest) < rightTest.Table.Rows.IndexOf(rightTest)))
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
            return RelationRoot.Find(row, this._relation, out distance);
        }
    }
}
