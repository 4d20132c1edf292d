/*
 * Makes a Java listener object callable from C#, and routes Java calls into C# implementations.
 * The invoker checks that a handle really is a listener and keeps a global reference to the
 * object's runtime class. It calls onItemSelected through a method ID that it looks up on first
 * use. In the other direction, GetOnItemSelected_IHandler supplies a delegate for the native
 * callback, which finds the managed listener for the Java object and calls its OnItemSelected.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Wellavio.Control.Wheelview
{
	partial interface IOnItemSelectedListener {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.wellavio.control.wheelview']/interface[@name='OnItemSelectedListener']/method[@name='onItemSelected' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onItemSelected", "(I)V", "GetOnItemSelected_IHandler:Com.Wellavio.Control.Wheelview.IOnItemSelectedListenerInvoker, Synolor.Native.Control.Android")]
		void OnItemSelected (int index);
	}

	[global::Android.Runtime.Register ("com/wellavio/control/wheelview/OnItemSelectedListener", DoNotGenerateAcw=true)]
	internal class IOnItemSelectedListenerInvoker : global::Java.Lang.Object, IOnItemSelectedListener {
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/wellavio/control/wheelview/OnItemSelectedListener", typeof (IOnItemSelectedListenerInvoker));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IOnItemSelectedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnItemSelectedListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// This runs before the base constructor stores the handle. A Java object that doesn't
			// implement the listener is rejected with both class names in the message.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.wellavio.control.wheelview.OnItemSelectedListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// class_ref is a global reference, so it must be deleted explicitly. Zeroing it keeps
			// a second Dispose from deleting it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnItemSelectedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's own class is kept as a global reference, because the local one is only
			// valid during this call.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onItemSelected_I;
#pragma warning disable 0169
		static Delegate GetOnItemSelected_IHandler ()
		{
			if (cb_onItemSelected_I == null)
				cb_onItemSelected_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnItemSelected_I);
			return cb_onItemSelected_I;
		}

		static void n_OnItemSelected_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			// DoNotTransfer leaves Java's reference with the caller, so the callback only borrows
			// it.
			global::Com.Wellavio.Control.Wheelview.IOnItemSelectedListener __this = global::Java.Lang.Object.GetObject<global::Com.Wellavio.Control.Wheelview.IOnItemSelectedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnItemSelected (index);
		}
#pragma warning restore 0169

		IntPtr id_onItemSelected_I;
		public unsafe void OnItemSelected (int index)
		{
			// The method ID is looked up on the first call and reused by this invoker afterward.
			if (id_onItemSelected_I == IntPtr.Zero)
				id_onItemSelected_I = JNIEnv.GetMethodID (class_ref, "onItemSelected", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (index);
			JNIEnv.CallVoidMethod (Handle, id_onItemSelected_I, __args);
		}

	}
}
