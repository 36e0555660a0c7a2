using System.Windows.Forms;

namespace DorvaTo.BusinessTools.Controls
{
	/// <summary>
	/// A TextBox that takes digits only; control keys (backspace, copy, paste) pass.
	/// </summary>
	public class DigitBox : TextBox
	{
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}
	}
}
