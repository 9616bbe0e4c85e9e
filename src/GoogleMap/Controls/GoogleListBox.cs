namespace GoogleMap.Controls
{
	using System.Windows.Forms;

	internal class GoogleListBox
	{
		private ListBox m_listBox;

		public GoogleListBox(ListBox lb)
		{
			m_listBox = lb;
		}

		public void AddItemToListBox(string item)
		{
			m_listBox.Items.Add(item);
		}

		public void UpdateItemToListBox(string item)
		{
			// Replaces the last entry instead of appending, so the list must hold at least one
			// item before this is called.
			m_listBox.Items[m_listBox.Items.Count - 1] = item;
		}
	}
}
