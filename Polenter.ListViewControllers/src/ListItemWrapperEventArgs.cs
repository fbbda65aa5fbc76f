/*
 * Event arguments that carry a value of any type, plus a ListViewItem that handlers or senders can
 * read or replace.
 */
using System;
using System.Windows.Forms;

namespace Polenter.ListViewControllers
{
    [Serializable]
    public class ListItemWrapperEventArgs<T>: EventArgs
    {
        public ListItemWrapperEventArgs(T data)
        {
            Data = data;
        }

        public T Data { get; set; }

        /// <summary>
        /// The constructor never sets this, so Item returns null until something assigns it.
        /// </summary>
        private ListViewItem _item;
        public ListViewItem Item
        {
            get { return _item; }
            set { _item = value; }
        }
    }
}
