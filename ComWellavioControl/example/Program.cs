// A wheel of three items with a listener written in C#: select the last item, then let the wheel report its
// selection (on a device it does so when a scroll comes to rest).
using System;
using Com.Wellavio.Control.Wheelview;

class Listener : Java.Lang.Object, IOnItemSelectedListener
{
    public void OnItemSelected(int index) => Console.WriteLine("Listener told: " + index);
}

static class Program
{
    static void Main()
    {
        var wheel = new WheelView(new Android.Content.ContextWrapper(null));
        wheel.SetItems(new[] { "one", "two", "three" });
        wheel.SetListener(new Listener());
        wheel.SetCurrentPosition(2);
        Console.WriteLine("SelectedItem: " + wheel.SelectedItem);
        ((Jvm.com.wellavio.control.wheelview.WheelView)Jvm.JavaVM.JavaObject(wheel.Handle)).onItemSelected();
    }
}
