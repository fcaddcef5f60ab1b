// Stand-in for the ComponentFactory Krypton Toolkit, which can't be had here: thin subclasses of the
// Windows Forms controls with only the members SOLNOTOR calls. The palette members keep their values
// and draw nothing of their own. The data grid view raises the end of an edit in the new row only once
// Mono has made that row real, so that its handler reads the typed value, as on Windows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// The borders of a control that are drawn.
    /// </summary>
    [Flags]
    public enum PaletteDrawBorders
    {
        /// <summary>No border.</summary>
        None = 0,

        /// <summary>The top border.</summary>
        Top = 1,

        /// <summary>The bottom border.</summary>
        Bottom = 2,

        /// <summary>The left border.</summary>
        Left = 4,

        /// <summary>The right border.</summary>
        Right = 8,

        /// <summary>All four borders.</summary>
        All = 15
    }

    /// <summary>
    /// The look of a button spec.
    /// </summary>
    public enum PaletteButtonStyle
    {
        /// <summary>The navigator stack look.</summary>
        NavigatorStack
    }

    /// <summary>
    /// The border values of a palette state.
    /// </summary>
    public sealed class PaletteBorder
    {
        /// <summary>Gets or sets the border colour.</summary>
        public Color Color1 { get; set; }

        /// <summary>Gets or sets the borders that are drawn.</summary>
        public PaletteDrawBorders DrawBorders { get; set; }
    }

    /// <summary>
    /// The background values of a palette state.
    /// </summary>
    public sealed class PaletteBack
    {
        /// <summary>Gets or sets the background colour.</summary>
        public Color Color1 { get; set; }
    }

    /// <summary>
    /// The palette values of a control in one state.
    /// </summary>
    public sealed class PaletteState
    {
        private PaletteState comboBox;

        /// <summary>Gets the border values.</summary>
        public PaletteBorder Border { get; } = new PaletteBorder();

        /// <summary>Gets the background values.</summary>
        public PaletteBack Back { get; } = new PaletteBack();

        /// <summary>Gets the values of the combo box part.</summary>
        public PaletteState ComboBox
        {
            get
            {
                return this.comboBox ?? (this.comboBox = new PaletteState());
            }
        }
    }

    /// <summary>
    /// The texts of a control: its text, extra text and heading, shown as the control's text.
    /// </summary>
    public sealed class KryptonValues
    {
        private readonly Control owner;
        private string text = string.Empty;
        private string extraText = string.Empty;

        /// <summary>
        /// Initializes a new instance of the KryptonValues class.
        /// </summary>
        /// <param name="owner">The control that shows the texts.</param>
        public KryptonValues(Control owner)
        {
            this.owner = owner;
        }

        /// <summary>Gets or sets the main text.</summary>
        public string Text
        {
            get
            {
                return this.text;
            }

            set
            {
                this.text = value ?? string.Empty;
                this.Show();
            }
        }

        /// <summary>Gets or sets the text shown after the main text.</summary>
        public string ExtraText
        {
            get
            {
                return this.extraText;
            }

            set
            {
                this.extraText = value ?? string.Empty;
                this.Show();
            }
        }

        /// <summary>Gets or sets the heading, the main text of a group box.</summary>
        public string Heading
        {
            get
            {
                return this.Text;
            }

            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// Shows the texts on the owner control.
        /// </summary>
        private void Show()
        {
            this.owner.Text = this.extraText.Length == 0 ? this.text : this.text + " " + this.extraText;
        }
    }

    /// <summary>
    /// A window of the toolkit.
    /// </summary>
    public class KryptonForm : Form
    {
        /// <summary>Gets or sets the extra text of the caption.</summary>
        public string TextExtra { get; set; }
    }

    /// <summary>
    /// The component that sets the palette of a window.
    /// </summary>
    public sealed class KryptonManager : Component
    {
        /// <summary>
        /// Initializes a new instance of the KryptonManager class.
        /// </summary>
        public KryptonManager()
        {
        }

        /// <summary>
        /// Initializes a new instance of the KryptonManager class in a container.
        /// </summary>
        /// <param name="container">The container of the window's components.</param>
        public KryptonManager(IContainer container)
        {
            container.Add(this);
        }
    }

    /// <summary>
    /// A label.
    /// </summary>
    public class KryptonLabel : Label
    {
        /// <summary>
        /// Initializes a new instance of the KryptonLabel class.
        /// </summary>
        public KryptonLabel()
        {
            this.AutoSize = true;
            this.Values = new KryptonValues(this);
        }

        /// <summary>Gets the texts of the label.</summary>
        public KryptonValues Values { get; }
    }

    /// <summary>
    /// A link label whose LinkClicked event is a plain event.
    /// </summary>
    public class KryptonLinkLabel : LinkLabel
    {
        /// <summary>
        /// Initializes a new instance of the KryptonLinkLabel class.
        /// </summary>
        public KryptonLinkLabel()
        {
            this.AutoSize = true;
            this.Values = new KryptonValues(this);
        }

        /// <summary>Occurs when the link is clicked.</summary>
        public new event EventHandler LinkClicked;

        /// <summary>Gets the texts of the link.</summary>
        public KryptonValues Values { get; }

        /// <summary>
        /// Raises the plain LinkClicked event.
        /// </summary>
        /// <param name="e">Link arguments.</param>
        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            this.LinkClicked?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A button shown inside a text box.
    /// </summary>
    public sealed class ButtonSpecAny : Component
    {
        /// <summary>
        /// Initializes a new instance of the ButtonSpecAny class.
        /// </summary>
        public ButtonSpecAny()
        {
            this.Face = new Label { Width = 22, BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter, BackColor = SystemColors.Control };
            this.Face.Click += (sender, e) => this.Click?.Invoke(this, e);
        }

        /// <summary>Occurs when the button is clicked.</summary>
        public event EventHandler Click;

        /// <summary>Gets or sets the look of the button.</summary>
        public PaletteButtonStyle Style { get; set; }

        /// <summary>Gets or sets the unique name of the button.</summary>
        public string UniqueName { get; set; }

        /// <summary>Gets or sets the text of the button.</summary>
        public string Text
        {
            get
            {
                return this.Face.Text;
            }

            set
            {
                this.Face.Text = value;
            }
        }

        /// <summary>Gets the label that shows the button; Mono's buttons leave no room for a text this small.</summary>
        internal Label Face { get; }
    }

    /// <summary>
    /// The buttons of a text box, drawn over its right end in its parent: Mono paints a text box
    /// over the controls it holds.
    /// </summary>
    public sealed class ButtonSpecCollection
    {
        private readonly Control owner;
        private readonly List<Label> buttons = new List<Label>();

        /// <summary>
        /// Initializes a new instance of the ButtonSpecCollection class.
        /// </summary>
        /// <param name="owner">The text box that shows the buttons.</param>
        internal ButtonSpecCollection(Control owner)
        {
            this.owner = owner;
            owner.ParentChanged += (sender, e) => this.Place();
            owner.LocationChanged += (sender, e) => this.Place();
            owner.SizeChanged += (sender, e) => this.Place();
        }

        /// <summary>
        /// Adds buttons to the text box.
        /// </summary>
        /// <param name="specs">The buttons.</param>
        public void AddRange(ButtonSpecAny[] specs)
        {
            this.buttons.AddRange(specs.Select(spec => spec.Face));
            this.Place();
        }

        /// <summary>
        /// Puts the buttons over the right end of the text box, from right to left.
        /// </summary>
        private void Place()
        {
            int right = this.owner.Right - 1;
            foreach (Label button in this.buttons)
            {
                button.Parent = this.owner.Parent;
                button.Bounds = new Rectangle(right - button.Width, this.owner.Top + 1, button.Width, this.owner.Height - 2);
                button.BringToFront();
                right -= button.Width;
            }
        }
    }

    /// <summary>
    /// A text box.
    /// </summary>
    public class KryptonTextBox : TextBox
    {
        /// <summary>
        /// Initializes a new instance of the KryptonTextBox class.
        /// </summary>
        public KryptonTextBox()
        {
            this.ButtonSpecs = new ButtonSpecCollection(this);
        }

        /// <summary>Gets or sets a value indicating whether the box always looks active.</summary>
        public bool AlwaysActive { get; set; }

        /// <summary>Gets the palette values of the active state.</summary>
        public PaletteState StateActive { get; } = new PaletteState();

        /// <summary>Gets the palette values of the disabled state.</summary>
        public PaletteState StateDisabled { get; } = new PaletteState();

        /// <summary>Gets the buttons shown inside the box.</summary>
        public ButtonSpecCollection ButtonSpecs { get; }
    }

    /// <summary>
    /// A rich text box.
    /// </summary>
    public class KryptonRichTextBox : RichTextBox
    {
        /// <summary>Gets or sets a value indicating whether the box always looks active.</summary>
        public bool AlwaysActive { get; set; }

        /// <summary>Gets the palette values of the active state.</summary>
        public PaletteState StateActive { get; } = new PaletteState();
    }

    /// <summary>
    /// A button.
    /// </summary>
    public class KryptonButton : Button
    {
        /// <summary>
        /// Initializes a new instance of the KryptonButton class.
        /// </summary>
        public KryptonButton()
        {
            this.Values = new KryptonValues(this);
        }

        /// <summary>Gets the texts of the button.</summary>
        public KryptonValues Values { get; }
    }

    /// <summary>
    /// A combo box that, as on Windows, shows the current row of its data source once the list fills.
    /// </summary>
    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        /// <summary>Gets the palette values of the disabled state.</summary>
        public PaletteState StateDisabled { get; } = new PaletteState();

        /// <summary>
        /// Sets the items, then selects the data source's current row when nothing is selected.
        /// </summary>
        /// <param name="value">The items.</param>
        protected override void SetItemsCore(System.Collections.IList value)
        {
            base.SetItemsCore(value);
            if (this.SelectedIndex == -1 && this.DataManager != null && this.DataManager.Position >= 0 && this.DataManager.Position < this.Items.Count)
            {
                this.SelectedIndex = this.DataManager.Position;
            }
        }

        /// <summary>Begins the initialization by the designer code.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Ends the initialization by the designer code.</summary>
        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A date and time picker.
    /// </summary>
    public class KryptonDateTimePicker : DateTimePicker
    {
        /// <summary>Gets the palette values of the disabled state.</summary>
        public PaletteState StateDisabled { get; } = new PaletteState();
    }

    /// <summary>
    /// A group box whose controls stand in its panel.
    /// </summary>
    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        /// <summary>
        /// Initializes a new instance of the KryptonGroupBox class.
        /// </summary>
        public KryptonGroupBox()
        {
            this.Values = new KryptonValues(this);
            this.Panel = new Panel { Dock = DockStyle.Fill };
            this.Controls.Add(this.Panel);
        }

        /// <summary>Gets the texts of the group box.</summary>
        public KryptonValues Values { get; }

        /// <summary>Gets the panel that holds the controls of the group box.</summary>
        public Panel Panel { get; }

        /// <summary>Begins the initialization by the designer code.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Ends the initialization by the designer code.</summary>
        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A data grid view.
    /// </summary>
    public class KryptonDataGridView : DataGridView
    {
        /// <summary>The end of an edit in the new row, held until Mono has made that row real.</summary>
        private DataGridViewCellEventArgs heldCellEndEdit;

        /// <summary>
        /// Raises the end of an edit, or holds it while its row is still the new row.
        /// </summary>
        /// <param name="e">The cell whose edit ended.</param>
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == this.NewRowIndex)
            {
                this.heldCellEndEdit = e;
                return;
            }

            base.OnCellEndEdit(e);
        }

        /// <summary>
        /// Raises the held end of an edit once its row is no longer the new row, then moves the current cell.
        /// </summary>
        /// <param name="columnIndex">The column of the new current cell.</param>
        /// <param name="rowIndex">The row of the new current cell.</param>
        /// <param name="setAnchorCellAddress">Whether the anchor cell moves too.</param>
        /// <param name="validateCurrentCell">Whether the current cell is validated.</param>
        /// <param name="throughMouseClick">Whether a mouse click moves the cell.</param>
        /// <returns>Whether the current cell moved.</returns>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            DataGridViewCellEventArgs held = this.heldCellEndEdit;
            if (held != null && held.RowIndex != this.NewRowIndex)
            {
                this.heldCellEndEdit = null;
                base.OnCellEndEdit(held);
            }

            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }
    }

    /// <summary>
    /// A text column of a data grid view.
    /// </summary>
    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
    }

    /// <summary>
    /// A button column of a data grid view.
    /// </summary>
    public class KryptonDataGridViewButtonColumn : DataGridViewButtonColumn
    {
    }

    /// <summary>
    /// The message box of the toolkit.
    /// </summary>
    public static class KryptonMessageBox
    {
        /// <summary>
        /// Shows a message and returns the answer.
        /// </summary>
        /// <param name="text">The message.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons offered.</param>
        /// <param name="icon">The icon shown.</param>
        /// <returns>The button that was pressed.</returns>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
