namespace GoogleMap.Controls
{
	using System.Windows.Forms;

	/// <summary>
	/// Holds a Windows Forms ListBox for adding or updating entries.
	/// </summary>
	internal class GoogleListBox
	{
		private ListBox m_listBox;

		public GoogleListBox(ListBox lb)
		{
		}

		public void AddItemToListBox(string item)
		{
		}

		public void UpdateItemToListBox(string item)
		{
		}
	}
}
