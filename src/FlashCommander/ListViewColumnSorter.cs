using System;
using System.Collections;
using System.Windows.Forms;

namespace FlashCommander
{
	/// <summary>
	/// Compares the rows of both lists by the text of SortColumn, case-insensitively, in Order's
	/// direction. The ".." row always comes first.
	/// </summary>
	public class ListViewColumnSorter : IComparer
	{
		public int SortColumn { get; set; }
		
		public SortOrder Order { get; set; }
		
		public int Compare(object x, object y)
		{
			ListViewItem a = (ListViewItem)x;
			ListViewItem b = (ListViewItem)y;
			if (a.Name == "..") {
				return b.Name == ".." ? 0 : -1;
			}
			if (b.Name == "..") {
				return 1;
			}
			int result = string.Compare(a.SubItems[SortColumn].Text, b.SubItems[SortColumn].Text, StringComparison.OrdinalIgnoreCase);
			if (Order == SortOrder.Descending) {
				return -result;
			}
			return Order == SortOrder.Ascending ? result : 0;
		}
	}
}
