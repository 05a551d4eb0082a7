/*
 * Hosts a hidden ComboBox inside a DataGrid column so a cell can be edited by picking from a list
 * or by typing. The grid calls Edit to place the combo box over the active cell and show it. User
 * changes set isEditing through ComboBoxValueChanged, and Commit then writes the chosen value back
 * to the row, while Abort drops the edit. Cells that are not being edited are drawn as plain text
 * by Paint. The public properties pass straight through to the inner combo box, so its list is set
 * up through DataSource, DisplayMember and ValueMember.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonLib
{
    /// <summary>
    /// Summary description for DataGridComboBoxColumn.
    /// </summary>
    public class DataGridComboBoxColumn : DataGridColumnStyle
    {
        /// <summary>
        /// Set only by ComboBoxValueChanged and cleared by Commit and Abort; Commit writes to the
        /// row only while it is true.
        /// </summary>
        private bool isEditing;

        /// <summary>
        /// One combo box is shared by every row: SetDataGridInColumn adds it to the grid's
        /// controls, and Edit moves it onto whichever cell is being edited.
        /// </summary>
        private ComboBox myComboBox = new ComboBox();
        public DataGridComboBoxColumn()
        {
            myComboBox.Visible = false;
            myComboBox.ItemHeight=17;
            myComboBox.Items.Clear();
        }

        protected override void Abort(int rowNum)
        {
            isEditing=false;
            // A freshly built handler still detaches the one Edit attached, because delegates
            // compare equal by target and method.
            myComboBox.SelectedIndexChanged-=new EventHandler(ComboBoxValueChanged);
            myComboBox.TextChanged-=new EventHandler(ComboBoxValueChanged);
            Invalidate();
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            // An empty rectangle shrinks the combo box to nothing, which takes it off the cell
            // whether or not a value is written.
            myComboBox.Bounds=Rectangle.Empty;
            myComboBox.SelectedIndexChanged-=new EventHandler(ComboBoxValueChanged);
            myComboBox.TextChanged-=new EventHandler(ComboBoxValueChanged);
            // If no change event has fired since Edit, nothing is stored and the commit still
            // counts as successful.
            if (!isEditing)
            {
                return true;
            }
            isEditing=false;

            try
            {
                string val = "";
                // SelectedValue is null when no list entry is selected, for example after free
                // typing, so the typed text is stored instead.
                if(myComboBox.SelectedValue == null)
                {
                    val = myComboBox.Text;
                }
                else
                {
                    val = myComboBox.SelectedValue.ToString();
                }
                 
                SetColumnValueAtRow (dataSource,  rowNum,  val);
            }
            catch(Exception)
            {	
                // If the write fails, for example because the column type cannot take the value,
                // the edit is dropped and the grid is told that the commit did not happen.
                Abort(rowNum);
                return false;
            }
            Invalidate();
            return true;
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
            string val=GetColumnValueAtRow(source, rowNum).ToString();
            if(cellIsVisible)
            {
                myComboBox.Bounds=new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height);
                // The handlers are attached only after this line, so preselecting the item that
                // equals the cell text does not count as a user change.
                myComboBox.SelectedItem=val;
                myComboBox.Visible=true;
                myComboBox.SelectedIndexChanged+=new EventHandler(ComboBoxValueChanged);
                myComboBox.TextChanged+=new EventHandler(ComboBoxValueChanged);
            }
            else
            {
                // For a cell that is scrolled out of view, the value is still loaded, but the
                // control stays hidden and no change handlers are attached.
                myComboBox.Text=val;
                myComboBox.Visible=false;
            }
            if(myComboBox.Visible)
            {
                DataGridTableStyle.DataGrid.Invalidate(bounds);
            }
        }

        protected override Size GetPreferredSize(Graphics g, object value)
        {
            return new Size (100, myComboBox.PreferredHeight);
        }

        protected override int GetMinimumHeight()
        {
            return myComboBox.PreferredHeight;
        }

        protected override int GetPreferredHeight(Graphics g, object value)
        {
            return myComboBox.PreferredHeight;
        }


        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            // Both shorter overloads end in the full Paint, which uses a red background brush and
            // a blue text brush when the grid gives none.
            Paint (g, bounds, source, rowNum, false);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            Paint (g, bounds, source, rowNum, Brushes.Red, Brushes.Blue, alignToRight);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            string txt;
            txt = GetColumnValueAtRow (source, rowNum).ToString ();
            // Text is drawn one pixel lower and one pixel shorter than the cell; for bounds (0,
            // 20, 100, 17) it lands in (0, 21, 100, 16).
            Rectangle rect = bounds;
            g.FillRectangle(backBrush, rect);
            rect.Offset(0, 1);
            rect.Height -= 1;
            g.DrawString(txt, DataGridTableStyle.DataGrid.Font, foreBrush, rect);
        }


        protected override void SetDataGridInColumn(DataGrid value)
        {
            base.SetDataGridInColumn(value);
            // When the column moves to another grid, the combo box is first taken out of the old
            // grid's controls, so it is never a child of two grids.
            if(myComboBox.Parent != null)
            {
                myComboBox.Parent.Controls.Remove (myComboBox);
            }
            if(value != null)
            {
                value.Controls.Add(myComboBox);
            }
        }

        private void ComboBoxValueChanged(object sender, EventArgs e)
        {
            isEditing=true;
            // Tells the grid that this cell now has pending changes, which leads the grid to call
            // Commit later.
            base.ColumnStartedEditing(myComboBox);
        }

        public ComboBoxStyle DropDownStyle
        {
            get{return myComboBox.DropDownStyle;}
            set{myComboBox.DropDownStyle=value;}
        }
        public object DataSource
        {
            get
            {
                // For any other data source type, including none, the getter returns a new plain
                // object rather than null.
                object obj = new object();
                if(this.myComboBox.DataSource is System.Collections.ArrayList)
                {
                    obj = (System.Collections.ArrayList)myComboBox.DataSource;
                }
                else if(myComboBox.DataSource is System.Array)
                {
                    obj = (Array)myComboBox.DataSource;
                }
                else if(myComboBox.DataSource is System.Data.DataTable)
                {
                    obj = (System.Data.DataTable)myComboBox.DataSource;
                }

                return obj;
            }
            set{	myComboBox.DataSource=value;}
        }

        public bool Enable
        {
            get{return myComboBox.Enabled;}
            set{myComboBox.Enabled=value;}
        }

        public System.Drawing.Font Font
        {
            get{return myComboBox.Font;}
            set{myComboBox.Font=value;}
        }

        public object Tag
        {
            get{return myComboBox.Tag;}
            set{myComboBox.Tag=value;}
        }

        public string DisplayMember
        {
            get{return myComboBox.DisplayMember;}
            set{myComboBox.DisplayMember=value;}
        }

        public string ValueMember
        {
            get{return myComboBox.ValueMember;}
            set{myComboBox.ValueMember=value;}
        }
    }
}
