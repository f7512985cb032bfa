using System.Drawing;
using System.Windows.Forms;

namespace LorveNex
{
    /// <summary>
    /// Watch grid whose cells each keep an itemData (in the cell's Tag). SetCellValue rewrites a
    /// cell only when its newData key changes, so the timer's repeated calls cost nothing while
    /// the values stay the same. IMAGE cells are painted from the item, since the columns are
    /// text columns.
    /// </summary>
    public class CustomDataGridView : DataGridView
    {
        public CustomDataGridView()
        {
            this.DoubleBuffered = true;
        }

        public void SetCellValue(int row, int col, int newData, object value, ITEMDATATYPE type)
        {
            DataGridViewCell cell = this.Rows[row].Cells[col];
            itemData item = cell.Tag as itemData;
            if (item == null)
            {
                item = new itemData();
                cell.Tag = item;
            }
            if (item.iNewData != newData || item.iDataType != type)
            {
                item.iNewData = newData;
                item.iDataType = type;
                item.bChanged = true;
            }
            if (!item.bChanged)
                return;
            item.objData = value;
            item.bChanged = false;
            cell.Value = (type == ITEMDATATYPE.IMAGE) ? null : value;
            this.InvalidateCell(cell);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            itemData item = this.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag as itemData;
            Image image = (item != null && item.iDataType == ITEMDATATYPE.IMAGE) ? item.objData as Image : null;
            if (image == null)
                return;
            e.PaintBackground(e.CellBounds, false);
            e.Graphics.DrawImage(image, e.CellBounds.X + (e.CellBounds.Width - image.Width) / 2,
                e.CellBounds.Y + (e.CellBounds.Height - image.Height) / 2, image.Width, image.Height);
            e.Handled = true;
        }
    }
}
