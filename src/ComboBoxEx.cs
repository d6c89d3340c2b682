using System.Windows.Forms;

namespace FullScrCalc
{
	/// <summary>
	/// 設定画面のプルダウンリスト
	/// Blank separators (OptionWnd.InsertBlankLineBetweenItems) are never handed to a handler.
	/// </summary>
	public class ComboBoxEx : ComboBox
	{
		//	最後に選択された有効な項目
		private object objLastItem;

		public ComboBoxEx()
		{
			//	端末と同じく選択のみのリスト（デザイナで指定されればそちらが優先）
			DropDownStyle	= ComboBoxStyle.DropDownList;
		}

		/// <summary>
		/// SelectedIndexChanged の先頭で呼ぶ。true ならイベントを無視すること。
		/// A blank separator is passed over in the direction of the move, to the next real item;
		/// where there is none beyond, the selection goes back to the real item it came from.
		/// </summary>
		public bool PreProcessIndexChanged()
		{
			if( SelectedIndex < 0 ) return true;

			OptionWnd.ComboBoxItem	cbItem	= SelectedItem as OptionWnd.ComboBoxItem;
			if( cbItem != null && cbItem.IsBlank() )
			{
				int		iNext	= SelectedIndex + ( ( Items.IndexOf( objLastItem ) > SelectedIndex ) ? -1 : 1 );
				if( 0 <= iNext && iNext < Items.Count ) SelectedIndex = iNext;
				else if( objLastItem != null && Items.Contains( objLastItem ) ) SelectedItem = objLastItem;
				return true;
			}
			objLastItem		= SelectedItem;
			return false;
		}
	}
}
