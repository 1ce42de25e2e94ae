using System.Windows.Forms;

namespace Obsalin
{
	/// <summary>
	/// Declares no members of its own; it acts as a plain Form.
	/// </summary>
	public class FrmWithCallBack : Form
	{
	}
}
