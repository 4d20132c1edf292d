/*
 * Exposes a Java class's build constants to C# and lets managed code create or wrap instances of
 * that class. The static _members table, bound to the Java class by its JNI name, backs class_ref,
 * ThresholdClass, ThresholdType and the public constructor. The constants are C# const fields, so
 * callers compile their values in as literals and read them without any Java call. A change here
 * reaches other assemblies only when they are rebuilt.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Wellavio.Control
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.wellavio.control']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/wellavio/control/BuildConfig", DoNotGenerateAcw=true)]
	public sealed partial class BuildConfig : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/wellavio/control/BuildConfig", typeof (BuildConfig));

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
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig ()
			: base (
				IntPtr.Zero,
				JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this peer, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			var __id_ctor = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The new Java object arrives as a local reference, and TransferLocalRef makes this
			// peer its owner.
			SetHandle (__id_ctor.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("APPLICATION_ID")]
		public const string ApplicationId = "com.wellavio.control";

		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = false;

		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = "";

		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = 1;

		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = "1.0";
	}
}
