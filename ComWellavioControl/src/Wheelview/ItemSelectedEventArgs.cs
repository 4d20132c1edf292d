/*
 * Carries the index passed to OnItemSelected, and P0 returns it unchanged.
 */
using System;
using Java.Interop;

namespace Com.Wellavio.Control.Wheelview
{
	public partial class ItemSelectedEventArgs : global::System.EventArgs
	{
		public ItemSelectedEventArgs (int p0)
		{
			this.p0 = p0;
		}

		int p0;
		public int P0 {
			get { return p0; }
		}
	}
}
