using Obsalin.Shared;

namespace Obsalin
{
	public partial class FrmWelraRio : FrmWithCallBack
	{
	}
}
