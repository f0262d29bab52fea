/*
 * A named change notice: DoChange hands the changed element to every listener of ViewElementChanged.
 */
using System;

namespace JCommon
{
    public class ViewElementChangedEventArgs : EventArgs
    {
        public ViewElementChangedEventArgs(object element)
        {
            Element = element;
        }

        public object Element { get; private set; }
    }

    public class ViewMng
    {
        public ViewMng(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public event EventHandler<ViewElementChangedEventArgs> ViewElementChanged;

        public void DoChange(object element)
        {
            var handler = ViewElementChanged;
            if (null != handler) handler(this, new ViewElementChangedEventArgs(element));
        }
    }
}
