// Stands in for the Java side of the com.wellavio.control wheel picker (class com/wellavio/control/wheelview/WheelView
// and its ACTION enum): only the members the binding's JNI calls reach. It keeps its items, positions and listener
// and the other settings as values; nothing is drawn or scrolled.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Jvm.com.wellavio.control.wheelview
{
    public class WheelView
    {
        public IList<string> items;
        public int initPosition;
        public int selectedItem;
        public object listener;
        public bool loop = true;
        public float textSize;
        public float lineSpacingMultiplier;
        public int itemsVisibleCount;
        public int centerTextColor;
        public int outerTextColor;
        public int dividerColor;

        public WheelView(Context context)
        {
        }

        public WheelView(Context context, IAttributeSet attrs)
        {
        }

        public WheelView(Context context, IAttributeSet attrs, int defStyleAttr)
        {
        }

        public void setItems(IList<string> items)
        {
            this.items = items;
            selectedItem = initPosition;
        }

        public void setInitPosition(int initPosition) => this.initPosition = initPosition;

        public void setCurrentPosition(int position)
        {
            if (items != null && position >= 0 && position < items.Count)
                selectedItem = position;
        }

        public int getSelectedItem() => selectedItem;

        public void setListener(object listener) => this.listener = listener;

        /// <summary>The wheel reports its selection: the listener is told the selected index. The wheel does it when
        /// a scroll comes to rest; here a run calls it.</summary>
        public void onItemSelected()
        {
            if (listener != null)
                Jvm.JavaVM.Call(listener, "onItemSelected", "(I)V", selectedItem);
        }

        /// <summary>No scroll ever runs here, so there is none to start or cancel.</summary>
        public void scrollBy(float velocityY)
        {
        }

        public void cancelFuture()
        {
        }

        public void setNotLoop() => loop = false;

        public void setTextSize(float size) => textSize = size;

        public void setLineSpacingMultiplier(float lineSpacingMultiplier) => this.lineSpacingMultiplier = lineSpacingMultiplier;

        public void setItemsVisibleCount(int visibleNumber) => itemsVisibleCount = visibleNumber;

        public void setCenterTextColor(int centerTextColor) => this.centerTextColor = centerTextColor;

        public void setOuterTextColor(int outerTextColor) => this.outerTextColor = outerTextColor;

        public void setDividerColor(int dividerColor) => this.dividerColor = dividerColor;

        public sealed class ACTION
        {
            public static readonly ACTION CLICK = new ACTION("CLICK");
            public static readonly ACTION FLING = new ACTION("FLING");
            public static readonly ACTION DAGGLE = new ACTION("DAGGLE");

            readonly string _name;

            ACTION(string name)
            {
                _name = name;
            }

            public static ACTION[] values() => new[] { CLICK, FLING, DAGGLE };

            public static ACTION valueOf(string name) => Array.Find(values(), a => a._name == name)
                ?? throw new Java.Lang.Exception("java.lang.IllegalArgumentException: No enum constant ACTION." + name);
        }
    }
}
