/*
 * WebView whose Unloading event outside code raises through RaiseUnloading.
 */
using Xamarin.Forms;

namespace Math.Shared.Control
{
	public class CustomWebView : WebView
	{
		public void RaiseUnloading()
		{
			Unloading?.Invoke();
		}
		public event System.Action Unloading;
	}
}
