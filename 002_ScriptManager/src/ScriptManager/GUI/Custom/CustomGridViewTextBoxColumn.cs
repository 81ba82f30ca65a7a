/*
 * Grid text column that builds its list of distinct values by scanning every row of the owning
 * template and keeping each cell value once.
 */
using System;
using System.Linq;

using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Custom
{
    public class CustomGridViewTextBoxColumn : GridViewTextBoxColumn
    {
        protected override GridViewColumnValuesCollection GetDistinctValues()
        {
            int columnIndex = this.Index;
            // A negative index leaves no cell position to read, so the scan is skipped and null is
            // returned.
            if (columnIndex >= 0)
            {
                GridViewColumnValuesCollection distinctValues = new GridViewColumnValuesCollection();
                foreach (GridViewRowInfo row in this.OwnerTemplate.Rows)
                {
                    object value = row.Cells[columnIndex].Value;
                    // Contains keeps each value once: rows holding A, B, A give the list A, B.
                    if (!distinctValues.Contains(value))
                    {
                        distinctValues.Add(value);
                    }
                }

                // An empty list becomes null, so having no rows gives the same result as a
                // negative index.
                if (distinctValues.Count > 0)
                {
                    return distinctValues;
                }
            }

            return null;
        }
    }
}
