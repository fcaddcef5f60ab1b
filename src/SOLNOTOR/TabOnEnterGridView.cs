using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace SOLNOTOR
{
    /// <summary>
    /// A data grid view on which Enter moves to the next cell, as Tab does.
    /// </summary>
    public class TabOnEnterGridView : KryptonDataGridView
    {
        /// <summary>
        /// Moves to the next cell on Enter while a cell is edited.
        /// </summary>
        /// <param name="keyData">The key pressed.</param>
        /// <returns>Whether the key was handled.</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Enter)
            {
                return this.ProcessTabKey(keyData);
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Moves to the next cell on Enter while the grid has the focus.
        /// </summary>
        /// <param name="e">The key pressed.</param>
        /// <returns>Whether the key was handled.</returns>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                return this.ProcessTabKey(e.KeyData);
            }

            return base.ProcessDataGridViewKey(e);
        }
    }
}
