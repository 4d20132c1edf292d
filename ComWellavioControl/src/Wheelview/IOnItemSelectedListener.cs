using System;
using Android.Runtime;

namespace Com.Wellavio.Control.Wheelview
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.wellavio.control.wheelview']/interface[@name='OnItemSelectedListener']"
	[Register ("com/wellavio/control/wheelview/OnItemSelectedListener", "", "Com.Wellavio.Control.Wheelview.IOnItemSelectedListenerInvoker")]
	public partial interface IOnItemSelectedListener : IJavaObject, IDisposable {
	}
}
