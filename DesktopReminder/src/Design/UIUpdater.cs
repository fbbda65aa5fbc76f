/*
 * Collects the IUIUpdateable controls found under a control collection and calls UpdateModelFromUI
 * on them, top to bottom. Positions are summed through nested containers so they can be compared
 * across levels. The list is rebuilt on each call.
 */
namespace Polenter.DesktopReminder.Design
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class UIUpdater : IUIUpdateable
    {

        /// <summary>
        /// Pairs an updateable control with its top position relative to the root collection, which
        /// serves as the sort key.
        /// </summary>
        private class UIUpdateEntry
        {
            private int myOriginalTopPos;
            private IUIUpdateable myUpdateableControl;

            public UIUpdateEntry(int origPos, IUIUpdateable ctrl)
            {
                this.myOriginalTopPos = origPos;
                this.myUpdateableControl = ctrl;
            }

            public int GetOrder()
            {
                return this.myOriginalTopPos;
            }

            public void SetOrder(int value)
            {
                this.myOriginalTopPos = value;
            }

            public IUIUpdateable GetTarget()
            {
                return this.myUpdateableControl;
            }

            public void SetTarget(IUIUpdateable value)
            {
                this.myUpdateableControl = value;
            }
        }
        private readonly Control.ControlCollection myControls;

        public UIUpdater(Control.ControlCollection controls)
        {
            this.myControls = controls;
        }


        /// <summary>
        /// List.Sort is unstable, so entries with equal positions may run in any order.
        /// </summary>
        private static int CompareControlPairsTopPosAsc(UIUpdateEntry first, UIUpdateEntry second)
        {
            return first.GetOrder().CompareTo(second.GetOrder());
        }

        private void GetUpdatableControls(Control.ControlCollection controls, int verticalOffset, ICollection<UIUpdateEntry> updateableControls)
        {
            foreach (Control c in controls)
            {
                IUIUpdateable updateable = c as IUIUpdateable;
                if (updateable != null)
                {
                    // The search does not look inside updateable controls, so their children are
                    // left to them.
                    updateableControls.Add(new UIUpdateEntry(c.Top + verticalOffset, updateable));
                }
                else
                {
                    // Offsets add up through containers. For example, a panel at Top 100 holding a
                    // control at Top 20 gives the control a key of 120.
                    this.GetUpdatableControls(c.Controls, c.Top + verticalOffset, updateableControls);
                }
            }
        }

        public void UpdateModelFromUI()
        {
            List<UIUpdateEntry> updateableControls = new List<UIUpdateEntry>();
            this.GetUpdatableControls(this.myControls, 0, updateableControls);
            updateableControls.Sort(CompareControlPairsTopPosAsc);
            foreach (UIUpdateEntry entry in updateableControls)
            {
                entry.GetTarget().UpdateModelFromUI();
            }
        }
    }
}
