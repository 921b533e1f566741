/*
 * Sorts objects by a named property and numbers data grid rows. ObjectPropertyCompare reads the
 * property by reflection and orders the values by IComparable, by equality or by their text.
 * DataGridViewEx paints a 1-based row number into each row header after the row is drawn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace WelteRo.UIControls
{
    public class ObjectPropertyCompare<T> : IComparer<T>
    {
        private PropertyDescriptor property;
        private ListSortDirection direction;

        public ObjectPropertyCompare(PropertyDescriptor property, ListSortDirection direction)
        {
            this.property = property;
            this.direction = direction;
        }
        /// <summary>
        /// Only the descriptor's Name is used, and each object's runtime type must have a public
        /// property of that name. A null x goes to the text branch unless y is also null, so null
        /// against "abc" compares "" with "abc" and sorts first.
        /// </summary>
        public int Compare(T x, T y)
        {
            var xval = x.GetType().GetProperty(property.Name).GetValue(x, null);
            var yval = y.GetType().GetProperty(property.Name).GetValue(y, null);
            int result;
            if (xval is IComparable)
            {
                result = (xval as IComparable).CompareTo(yval);
            }
            else if (Equals(xval, yval))
            {
                result = 0;
            }
            else
            {
                result = Convert.ToString(xval).CompareTo(Convert.ToString(yval));
            }
            // Descending flips the sign, so a result of 1 becomes -1.
            if (direction == ListSortDirection.Ascending)
            {
                return result;
            }
            return result * -1;
        }
    }

    /// <summary>
    /// DataGridview扩充类,在左边添加序号
    /// </summary>
    public class DataGridViewEx : System.Windows.Forms.DataGridView
    {
        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);

            // The width leaves 4 pixels so the right-aligned number stays off the header's right
            // edge; row index 0 draws "1".
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, this.RowHeadersWidth - 4, e.RowBounds.Height);

            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
            this.RowHeadersDefaultCellStyle.Font, rectangle,
            this.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }
    }
}
