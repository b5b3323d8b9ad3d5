using System.Windows.Forms;

namespace TrxControls
{
    /// <summary>
    /// Base of the lib's DataGrid columns that edit through a hosted control; the lib hides that
    /// control when the grid is refilled.
    /// </summary>
    public abstract class trxDataGridCustomColumnBase : DataGridTextBoxColumn
    {
        /// <summary>The grid the column belongs to.</summary>
        public DataGrid Owner { get; set; }

        /// <summary>Back colour of every other row.</summary>
        public System.Drawing.Color AlternatingBackColor { get; set; }

        /// <summary>The control that edits the current cell.</summary>
        public Control HostedControl
        {
            get { return TextBox; }
        }
    }

    /// <summary>Text column of the lib's DataGrids.</summary>
    public class trxDataGridTextBoxColumn : trxDataGridCustomColumnBase
    {
    }

    /// <summary>Check box column of the lib's DataGrids.</summary>
    public class trxDataGridCheckBoxColumn : DataGridBoolColumn
    {
        /// <summary>The grid the column belongs to.</summary>
        public DataGrid Owner { get; set; }

        /// <summary>Back colour of every other row.</summary>
        public System.Drawing.Color AlternatingBackColor { get; set; }

        /// <summary>False: a cell is only ever true or false, never empty.</summary>
        public bool ThreeState
        {
            get { return AllowNull; }
            set { AllowNull = value; }
        }
    }
}
