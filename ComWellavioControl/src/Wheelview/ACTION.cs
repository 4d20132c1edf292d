/*
 * Wraps a Java enum nested in the wheel view class, with three constants exposed as static
 * properties and the enum's valueOf and values methods exposed as ValueOf and Values. Every member
 * goes through the static _members table, which is bound to the JNI class name. Each property read
 * asks Java for the static field again and maps the returned local reference to a managed wrapper.
 * ValueOf turns a C# string into a Java string, calls Java, and frees the string reference whether
 * the call succeeds or throws. Values turns the Java array from the call into a managed array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Wellavio.Control.Wheelview
{
	public partial class WheelView {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView.ACTION']"
		[global::Android.Runtime.Register ("com/wellavio/control/wheelview/WheelView$ACTION", DoNotGenerateAcw=true)]
		public sealed partial class ACTION : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView.ACTION']/field[@name='CLICK']"
			[Register ("CLICK")]
			public static global::Com.Wellavio.Control.Wheelview.WheelView.ACTION Click {
				get {
					// The field is named as name.signature and is fetched from Java on every read.
					// TransferLocalRef hands the local reference to GetObject, which returns the
					// managed wrapper for it.
					return global::Java.Lang.Object.GetObject<global::Com.Wellavio.Control.Wheelview.WheelView.ACTION> (_members.StaticFields.GetObjectValue ("CLICK.Lcom/wellavio/control/wheelview/WheelView$ACTION;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView.ACTION']/field[@name='DAGGLE']"
			[Register ("DAGGLE")]
			public static global::Com.Wellavio.Control.Wheelview.WheelView.ACTION Daggle {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Wellavio.Control.Wheelview.WheelView.ACTION> (_members.StaticFields.GetObjectValue ("DAGGLE.Lcom/wellavio/control/wheelview/WheelView$ACTION;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView.ACTION']/field[@name='FLING']"
			[Register ("FLING")]
			public static global::Com.Wellavio.Control.Wheelview.WheelView.ACTION Fling {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Wellavio.Control.Wheelview.WheelView.ACTION> (_members.StaticFields.GetObjectValue ("FLING.Lcom/wellavio/control/wheelview/WheelView$ACTION;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// The $ in the JNI name marks the enum as nested inside the Java wheel view class.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/wellavio/control/wheelview/WheelView$ACTION", typeof (ACTION));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			// This constructor is required as this is a non-activatable class without an explicit native constructor method
			internal ACTION (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView.ACTION']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/wellavio/control/wheelview/WheelView$ACTION;", "")]
			public static unsafe global::Com.Wellavio.Control.Wheelview.WheelView.ACTION ValueOf (string name)
			{
				// The Java string is a local reference, so the finally block deletes it whether
				// the call returns or throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// As with any Java enum's valueOf, the name must match a constant exactly:
					// "FLING" gives Fling, while "fling" makes Java throw.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/wellavio/control/wheelview/WheelView$ACTION;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Wellavio.Control.Wheelview.WheelView.ACTION> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView.ACTION']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/wellavio/control/wheelview/WheelView$ACTION;", "")]
			public static unsafe global::Com.Wellavio.Control.Wheelview.WheelView.ACTION[] Values ()
			{
				// values() returns a new Java array on each call. GetArray takes ownership of that
				// local reference and turns it into an ACTION array of managed wrappers.
				return (global::Com.Wellavio.Control.Wheelview.WheelView.ACTION[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/wellavio/control/wheelview/WheelView$ACTION;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Wellavio.Control.Wheelview.WheelView.ACTION));
			}
		}
	}
}
