/*
 * Shows a small fixed window with two date pickers and Report and Cancel buttons. Report, or Enter
 * through AcceptButton, opens SalesReportForm modally for the chosen days and leaves this dialog
 * open, because the report button has no DialogResult. Cancel, or Escape, closes the dialog with
 * DialogResult.Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

/// <summary>
/// Dialog that asks the dates of the sales-by-product report and opens it.
/// </summary>
public sealed class ReportsDialog : KryptonForm
{
    /// <summary>
    /// Holds the components that Dispose releases; of the controls built here, only kryptonManager
    /// is added to it.
    /// </summary>
    private IContainer components;
    private KryptonManager kryptonManager;
    private KryptonLabel kryptonLabel1;
    private KryptonDateTimePicker startDate;
    private KryptonLabel kryptonLabel2;
    private KryptonDateTimePicker endDate;
    private KryptonButton report;
    private KryptonButton cancel;

    /// <summary>
    /// Initializes a new instance of the ReportsDialog class.
    /// </summary>
    public ReportsDialog()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">
    /// true if managed resources should be disposed; otherwise, false.
    /// </param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the controls of the window.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.kryptonManager = new KryptonManager(this.components);
        this.kryptonLabel1 = new KryptonLabel();
        this.startDate = new KryptonDateTimePicker();
        this.kryptonLabel2 = new KryptonLabel();
        this.endDate = new KryptonDateTimePicker();
        this.report = new KryptonButton();
        this.cancel = new KryptonButton();
        this.SuspendLayout();

        // kryptonLabel1
        this.kryptonLabel1.Location = new System.Drawing.Point(20, 24);
        this.kryptonLabel1.Name = "kryptonLabel1";
        this.kryptonLabel1.Size = new System.Drawing.Size(60, 20);
        this.kryptonLabel1.TabIndex = 0;
        this.kryptonLabel1.Values.Text = "From";

        // startDate
        this.startDate.Location = new System.Drawing.Point(86, 22);
        this.startDate.Name = "startDate";
        this.startDate.Size = new System.Drawing.Size(194, 21);
        this.startDate.TabIndex = 1;

        // kryptonLabel2
        this.kryptonLabel2.Location = new System.Drawing.Point(20, 50);
        this.kryptonLabel2.Name = "kryptonLabel2";
        this.kryptonLabel2.Size = new System.Drawing.Size(60, 20);
        this.kryptonLabel2.TabIndex = 2;
        this.kryptonLabel2.Values.Text = "Until";

        // endDate
        this.endDate.Location = new System.Drawing.Point(86, 48);
        this.endDate.Name = "endDate";
        this.endDate.Size = new System.Drawing.Size(194, 21);
        this.endDate.TabIndex = 3;

        // report
        this.report.Location = new System.Drawing.Point(94, 90);
        this.report.Name = "report";
        this.report.Size = new System.Drawing.Size(90, 25);
        this.report.TabIndex = 4;
        this.report.Values.Text = "Report";
        this.report.Click += new EventHandler(this.Report_Click);

        // cancel
        this.cancel.DialogResult = DialogResult.Cancel;
        this.cancel.Location = new System.Drawing.Point(190, 90);
        this.cancel.Name = "cancel";
        this.cancel.Size = new System.Drawing.Size(90, 25);
        this.cancel.TabIndex = 5;
        this.cancel.Values.Text = "Cancel";

        // ReportsDialog
        this.AcceptButton = this.report;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.CancelButton = this.cancel;
        this.ClientSize = new System.Drawing.Size(300, 130);
        this.Controls.Add(this.cancel);
        this.Controls.Add(this.report);
        this.Controls.Add(this.endDate);
        this.Controls.Add(this.kryptonLabel2);
        this.Controls.Add(this.startDate);
        this.Controls.Add(this.kryptonLabel1);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.Name = "ReportsDialog";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Sales by product";
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Opens the report for the chosen days.
    /// </summary>
    /// <param name="sender">Report button.</param>
    /// <param name="e">Click arguments.</param>
    private void Report_Click(object sender, EventArgs e)
    {
        // Date drops the time of day, so the report receives both days at midnight.
        SalesReportForm form = new SalesReportForm(this.startDate.Value.Date, this.endDate.Value.Date);
        // ShowDialog blocks until the report closes, and a form shown this way is not disposed
        // when it closes, so the next line releases it.
        form.ShowDialog(this);
        form.Dispose();
    }
}
