/*
 * Wraps a Java scrolling wheel picker view so C# can create it, set its items and appearance,
 * register a selection listener and read the selected item. Every call goes through the static
 * _members table. It places the arguments in a stack array of JniArgumentValue, invokes the Java
 * method by its "name.signature" key, and keeps managed arguments alive until the call ends.
 * Methods whose Register attribute names a Get...Handler come in triples: a cached delegate
 * factory, a static n_ callback that finds the managed peer and calls the virtual method, and the
 * method itself. That method dispatches virtually, so a managed subclass override can be reached
 * from Java. Methods without a handler are invoked nonvirtually and can't be overridden across the
 * boundary.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Util;

namespace Com.Wellavio.Control.Wheelview
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView']"
	[global::Android.Runtime.Register ("com/wellavio/control/wheelview/WheelView", DoNotGenerateAcw=true)]
	public partial class WheelView : global::Android.Views.View {
		/// <summary>
		/// class_ref, ThresholdClass and ThresholdType all come from _members, so they name the
		/// Java wheel view class and this managed type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// This table is built once per type from the JNI class name. Every call below looks up its
		/// Java method through it by name and signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/wellavio/control/wheelview/WheelView", typeof (WheelView));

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
		protected WheelView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe WheelView (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";

			// A nonzero Handle means Java already built this view and is binding its managed peer,
			// so no second view is created.
			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			// A null context is sent as a null Java reference rather than rejected here.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
			// Passing GetType() lets a managed subclass have its own Java type instantiated
			// instead of this one.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Only context's raw handle is in __args, so without KeepAlive the collector could
			// reclaim it while the Java constructor is still running.
			GC.KeepAlive (context);
		}

		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe WheelView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attributeset)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
			// The attribute set is typed as an interface, so it is cast to Java.Lang.Object to
			// reach its handle. An implementation that isn't a Java.Lang.Object throws
			// InvalidCastException here.
			__args [1] = new JniArgumentValue ((attributeset == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attributeset).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (context);
			GC.KeepAlive (attributeset);
		}

		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe WheelView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attributeset, int defStyleAttr)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";

			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
			__args [1] = new JniArgumentValue ((attributeset == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attributeset).Handle);
			// defStyleAttr is an int passed by value, which is why only context and attributeset
			// get KeepAlive below.
			__args [2] = new JniArgumentValue (defStyleAttr);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (context);
			GC.KeepAlive (attributeset);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView']/method[@name='getSelectedItem' and count(parameter)=0]"
		public unsafe int SelectedItem {
			[Register ("getSelectedItem", "()I", "GetGetSelectedItemHandler")]
			get {
				// The key joins the Java method name with its JNI signature, here no arguments and
				// an int result.
				const string __id = "getSelectedItem.()I";

				// Java is asked on every read and nothing is cached. The call is nonvirtual, so a
				// Java subclass override of getSelectedItem isn't used.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// The delegate is kept in a static field so the one handed to native code stays reachable
		/// and is built only once.
		/// </summary>
		static Delegate cb_cancelFuture;
#pragma warning disable 0169
		/// <summary>
		/// CancelFuture's Register attribute names this method, and the runtime calls it to get the
		/// native entry point for the Java method.
		/// </summary>
		static Delegate GetCancelFutureHandler ()
		{
			if (cb_cancelFuture == null)
				cb_cancelFuture = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelFuture);
			return cb_cancelFuture;
		}

		static void n_CancelFuture (IntPtr jnienv, IntPtr native__this)
		{
			// Java passes its own reference to the view, and DoNotTransfer leaves that reference
			// with Java. GetObject returns the managed peer, so a managed override of CancelFuture
			// runs.
			global::Com.Wellavio.Control.Wheelview.WheelView __this = global::Java.Lang.Object.GetObject<global::Com.Wellavio.Control.Wheelview.WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelFuture ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView']/method[@name='cancelFuture' and count(parameter)=0]"
		[Register ("cancelFuture", "()V", "GetCancelFutureHandler")]
		public virtual unsafe void CancelFuture ()
		{
			const string __id = "cancelFuture.()V";

			try {
				// This is dispatched virtually, so the most-derived Java implementation runs, and
				// a managed override is reached through n_CancelFuture.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView']/method[@name='onItemSelected' and count(parameter)=0]"
		[Register ("onItemSelected", "()V", "")]
		protected unsafe void OnItemSelected ()
		{
			const string __id = "onItemSelected.()V";

			try {
				// There is no handler string and the call is nonvirtual, so WheelView's own Java
				// onItemSelected runs and no override, managed or Java, replaces it.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView']/method[@name='scrollBy' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("scrollBy", "(F)V", "")]
		protected unsafe void ScrollBy (float velocityY)
		{
			const string __id = "scrollBy.(F)V";

			var __args = stackalloc JniArgumentValue [1];
			// velocityY goes to Java as a float with no check on this side.
			__args [0] = new JniArgumentValue (velocityY);
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_setCenterTextColor_I;
#pragma warning disable 0169
		static Delegate GetSetCenterTextColor_IHandler ()
		{
			// This follows the same pattern as the cancelFuture handler: the delegate, typed for
			// one int argument, is built on first request and then kept.
			if (cb_setCenterTextColor_I == null)
				cb_setCenterTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCenterTextColor_I);
			return cb_setCenterTextColor_I;
		}

		static void n_SetCenterTextColor_I (IntPtr jnienv, IntPtr native__this, int centerTextColor)
		{
			global::Com.Wellavio.Control.Wheelview.WheelView __this = global::Java.Lang.Object.GetObject<global::Com.Wellavio.Control.Wheelview.WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCenterTextColor (centerTextColor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView']/method[@name='setCenterTextColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCenterTextColor", "(I)V", "GetSetCenterTextColor_IHandler")]
		public virtual unsafe void SetCenterTextColor (int centerTextColor)
		{
			const string __id = "setCenterTextColor.(I)V";

			var __args = stackalloc JniArgumentValue [1];
			// The int goes to Java unchanged, and nothing here checks its value.
			__args [0] = new JniArgumentValue (centerTextColor);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_setCurrentPosition_I;
#pragma warning disable 0169
		static Delegate GetSetCurrentPosition_IHandler ()
		{
			if (cb_setCurrentPosition_I == null)
				cb_setCurrentPosition_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCurrentPosition_I);
			return cb_setCurrentPosition_I;
		}

		static void n_SetCurrentPosition_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			// Entered from Java with the view's reference, and the position int is passed on to
			// the virtual method unchanged.
			global::Com.Wellavio.Control.Wheelview.WheelView __this = global::Java.Lang.Object.GetObject<global::Com.Wellavio.Control.Wheelview.WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCurrentPosition (position);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView']/method[@name='setCurrentPosition' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCurrentPosition", "(I)V", "GetSetCurrentPosition_IHandler")]
		public virtual unsafe void SetCurrentPosition (int position)
		{
			const string __id = "setCurrentPosition.(I)V";

			var __args = stackalloc JniArgumentValue [1];
			// position isn't compared with the item count here, so Java's own handling of an
			// out-of-range value is what applies.
			__args [0] = new JniArgumentValue (position);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_setDividerColor_I;
#pragma warning disable 0169
		static Delegate GetSetDividerColor_IHandler ()
		{
			if (cb_setDividerColor_I == null)
				cb_setDividerColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDividerColor_I);
			return cb_setDividerColor_I;
		}

		static void n_SetDividerColor_I (IntPtr jnienv, IntPtr native__this, int dividerColor)
		{
			global::Com.Wellavio.Control.Wheelview.WheelView __this = global::Java.Lang.Object.GetObject<global::Com.Wellavio.Control.Wheelview.WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDividerColor (dividerColor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView']/method[@name='setDividerColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDividerColor", "(I)V", "GetSetDividerColor_IHandler")]
		public virtual unsafe void SetDividerColor (int dividerColor)
		{
			const string __id = "setDividerColor.(I)V";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (dividerColor);
			try {
				// Like the other color setters this is virtual, so a subclass override is reached
				// both from C# and from Java.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView']/method[@name='setInitPosition' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setInitPosition", "(I)V", "")]
		public unsafe void SetInitPosition (int initPosition)
		{
			const string __id = "setInitPosition.(I)V";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (initPosition);
			try {
				// Unlike SetCurrentPosition, this is called nonvirtually and has no native
				// callback, so it can't be overridden across the Java boundary.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView']/method[@name='setItems' and count(parameter)=1 and parameter[1][@type='java.util.List<java.lang.String>']]"
		[Register ("setItems", "(Ljava/util/List;)V", "")]
		public unsafe void SetItems (IList<string> items)
		{
			const string __id = "setItems.(Ljava/util/List;)V";

			// Builds a Java list from items and returns a local reference to it, which this method
			// owns.
			var native_items = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (items);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_items);
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			} finally {
				// This runs whether the call returns or throws: the list reference is freed, and
				// items stays reachable until the call is over.
				JNIEnv.DeleteLocalRef (native_items);
				GC.KeepAlive (items);
			}
		}

		static Delegate cb_setItemsVisibleCount_I;
#pragma warning disable 0169
		static Delegate GetSetItemsVisibleCount_IHandler ()
		{
			if (cb_setItemsVisibleCount_I == null)
				cb_setItemsVisibleCount_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetItemsVisibleCount_I);
			return cb_setItemsVisibleCount_I;
		}

		static void n_SetItemsVisibleCount_I (IntPtr jnienv, IntPtr native__this, int visibleNumber)
		{
			global::Com.Wellavio.Control.Wheelview.WheelView __this = global::Java.Lang.Object.GetObject<global::Com.Wellavio.Control.Wheelview.WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetItemsVisibleCount (visibleNumber);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView']/method[@name='setItemsVisibleCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setItemsVisibleCount", "(I)V", "GetSetItemsVisibleCount_IHandler")]
		public virtual unsafe void SetItemsVisibleCount (int visibleNumber)
		{
			const string __id = "setItemsVisibleCount.(I)V";

			var __args = stackalloc JniArgumentValue [1];
			// visibleNumber is forwarded unchanged, and no lower or upper bound is enforced here.
			__args [0] = new JniArgumentValue (visibleNumber);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_setLineSpacingMultiplier_F;
#pragma warning disable 0169
		static Delegate GetSetLineSpacingMultiplier_FHandler ()
		{
			if (cb_setLineSpacingMultiplier_F == null)
				cb_setLineSpacingMultiplier_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetLineSpacingMultiplier_F);
			return cb_setLineSpacingMultiplier_F;
		}

		static void n_SetLineSpacingMultiplier_F (IntPtr jnienv, IntPtr native__this, float lineSpacingMultiplier)
		{
			global::Com.Wellavio.Control.Wheelview.WheelView __this = global::Java.Lang.Object.GetObject<global::Com.Wellavio.Control.Wheelview.WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLineSpacingMultiplier (lineSpacingMultiplier);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView']/method[@name='setLineSpacingMultiplier' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setLineSpacingMultiplier", "(F)V", "GetSetLineSpacingMultiplier_FHandler")]
		public virtual unsafe void SetLineSpacingMultiplier (float lineSpacingMultiplier)
		{
			const string __id = "setLineSpacingMultiplier.(F)V";

			var __args = stackalloc JniArgumentValue [1];
			// The multiplier goes to Java as a float, and with no check here, zero or negative
			// values reach Java unchanged.
			__args [0] = new JniArgumentValue (lineSpacingMultiplier);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.wellavio.control.wheelview.OnItemSelectedListener']]"
		[Register ("setListener", "(Lcom/wellavio/control/wheelview/OnItemSelectedListener;)V", "")]
		public unsafe void SetListener (global::Com.Wellavio.Control.Wheelview.IOnItemSelectedListener listener)
		{
			const string __id = "setListener.(Lcom/wellavio/control/wheelview/OnItemSelectedListener;)V";

			var __args = stackalloc JniArgumentValue [1];
			// A listener not derived from Java.Lang.Object makes this cast throw
			// InvalidCastException, and null is sent as a null reference.
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener from being collected until the Java call has returned.
				GC.KeepAlive (listener);
			}
		}

		static Delegate cb_setNotLoop;
#pragma warning disable 0169
		static Delegate GetSetNotLoopHandler ()
		{
			if (cb_setNotLoop == null)
				cb_setNotLoop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetNotLoop);
			return cb_setNotLoop;
		}

		static void n_SetNotLoop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Wellavio.Control.Wheelview.WheelView __this = global::Java.Lang.Object.GetObject<global::Com.Wellavio.Control.Wheelview.WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetNotLoop ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView']/method[@name='setNotLoop' and count(parameter)=0]"
		[Register ("setNotLoop", "()V", "GetSetNotLoopHandler")]
		public virtual unsafe void SetNotLoop ()
		{
			const string __id = "setNotLoop.()V";

			try {
				// There are no arguments, so null is passed instead of an argument array.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_setOuterTextColor_I;
#pragma warning disable 0169
		static Delegate GetSetOuterTextColor_IHandler ()
		{
			if (cb_setOuterTextColor_I == null)
				cb_setOuterTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOuterTextColor_I);
			return cb_setOuterTextColor_I;
		}

		static void n_SetOuterTextColor_I (IntPtr jnienv, IntPtr native__this, int outerTextColor)
		{
			global::Com.Wellavio.Control.Wheelview.WheelView __this = global::Java.Lang.Object.GetObject<global::Com.Wellavio.Control.Wheelview.WheelView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same shape as n_SetCenterTextColor: it finds the peer, then calls the virtual setter
			// so a managed override handles Java's call.
			__this.SetOuterTextColor (outerTextColor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView']/method[@name='setOuterTextColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setOuterTextColor", "(I)V", "GetSetOuterTextColor_IHandler")]
		public virtual unsafe void SetOuterTextColor (int outerTextColor)
		{
			const string __id = "setOuterTextColor.(I)V";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (outerTextColor);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.wellavio.control.wheelview']/class[@name='WheelView']/method[@name='setTextSize' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setTextSize", "(F)V", "")]
		public unsafe void SetTextSize (float size)
		{
			const string __id = "setTextSize.(F)V";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (size);
			try {
				// Like SetInitPosition and SetItems, this is nonvirtual, so text size can't be
				// overridden across the Java boundary.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		global::Com.Wellavio.Control.Wheelview.IOnItemSelectedListenerImplementor __CreateIOnItemSelectedListenerImplementor ()
		{
			// The implementor reports this view as sender for each event it raises, and it stays
			// silent until its Handler is set.
			return new global::Com.Wellavio.Control.Wheelview.IOnItemSelectedListenerImplementor (this);
		}
	}
}
