using System.Drawing;
using System.Windows.Forms;

namespace FullScrCalc
{
	public class SingleLineLabel : Label
	{
		const int POINTSPERINCH = 96;
		
		public SingleLineLabel()
		{
		}

		/// <summary>
		/// Drawing at a point rather than into a rectangle keeps the text on one line. The point is
		/// the label's own corner, so a partial repaint does not draw the text again elsewhere.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			using (SolidBrush brush = new SolidBrush(ForeColor))
			{
				pe.Graphics.DrawString(Text, Font, brush, 
				                       0, 0);
			}
		}
	}
}
