/*
 * Lets a C# event handler act as the Java listener. The constructor creates the Java-side object
 * and stores sender, and each Java call to OnItemSelected raises Handler with that sender and the
 * index.
 */
using System;
using Android.Runtime;

namespace Com.Wellavio.Control.Wheelview
{
	[global::Android.Runtime.Register ("mono/com/wellavio/control/wheelview/OnItemSelectedListenerImplementor")]
	internal sealed partial class IOnItemSelectedListenerImplementor : global::Java.Lang.Object, IOnItemSelectedListener {

		object sender;

		public IOnItemSelectedListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/wellavio/control/wheelview/OnItemSelectedListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object)this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<ItemSelectedEventArgs> Handler;
		public void OnItemSelected (int index)
		{
			// Handler is read once, so a handler removed between the check and the call can't
			// cause a null call.
			var __h = Handler;
			if (__h != null)
				__h (sender, new ItemSelectedEventArgs (index));
		}

		internal static bool __IsEmpty (IOnItemSelectedListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
