using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace Obsalin
{
	/// <summary>
	/// The embedded browser; requests to the filtered URLs are answered with a blocking response,
	/// so pages never load them.
	/// </summary>
	public class FilterWebView : WebView2
	{
		public void InitFilterUrl(string[] urls, CoreWebView2WebResourceContext context)
		{
			foreach (var url in urls)
				CoreWebView2.AddWebResourceRequestedFilter(url, context);
			CoreWebView2.WebResourceRequested += (sender, e) =>
				e.Response = CoreWebView2.Environment.CreateWebResourceResponse(null, 403, "Blocked", "");
		}
	}
}
