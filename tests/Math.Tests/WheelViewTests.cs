using Com.Wellavio.Control.Wheelview;
using Xunit;

namespace Math.Tests
{
    // The wheel picker binding (ComWellavioControl) on the Android host stand-in: items, a selection and the listener told of it.
    public class WheelViewTests
    {
        class Listener : Java.Lang.Object, IOnItemSelectedListener
        {
            public int Told = -1;

            public void OnItemSelected(int index) => Told = index;
        }

        [Fact]
        public void Selected_item_is_told_to_the_listener()
        {
            var wheel = new WheelView(new Android.Content.ContextWrapper(null));
            var listener = new Listener();
            wheel.SetItems(new[] { "one", "two", "three" });
            wheel.SetListener(listener);
            wheel.SetCurrentPosition(2);
            Assert.Equal(2, wheel.SelectedItem);

            ((Jvm.com.wellavio.control.wheelview.WheelView)Jvm.JavaVM.JavaObject(wheel.Handle)).onItemSelected();
            Assert.Equal(2, listener.Told);
        }
    }
}
