/*
 * Keeps a collection of actions that marks each added action with this list as its owner, and ties
 * components to actions through one Binding per component. Bindings sit in a static dictionary
 * keyed by the component and shared by every list, so binding a component again from any list
 * first undoes the old binding. A Binding turns the component's click into the action's execution
 * and keeps the component's Enabled equal to the action's.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Burkovsky.Controls;

namespace VarCom10
{
    /// <summary>
    /// A list of actions. SetAction binds a button or menu item to an action, of this list or of
    /// another one: a click executes the action, the item is enabled as the action is, and it
    /// shows the action's text where the action has one.
    /// </summary>
    public class TTntActionList : Control, ISupportInitialize
    {
        /// <summary>
        /// Holds each bound component and, through the handlers, its action, until SetAction is
        /// called again for that component, with null to drop it.
        /// </summary>
        private static readonly Dictionary<object, Binding> sBindings = new Dictionary<object, Binding>();

        public TTntActionList()
        {
            Actions = new ActionCollection(this);
            Visible = false;
        }

        public TTntActionList(IContainer container) : this()
        {
            container?.Add(this);
        }

        public ActionCollection Actions { get; }

        public ImageList ActionImages { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>
        /// Also rebinds a component that another list bound. A null action, or a component that is
        /// neither a ToolStripItem nor a Control, ends up with no binding at all.
        /// </summary>
        public void SetAction(object component, TTntAction action)
        {
            if (sBindings.TryGetValue(component, out Binding old))
            {
                old.Unbind();
                sBindings.Remove(component);
            }
            if (action != null && (component is ToolStripItem || component is Control))
            {
                sBindings[component] = new Binding(component, action);
            }
        }

        public class ActionCollection : Collection<TTntAction>
        {
            private readonly TTntActionList mOwner;

            public ActionCollection(TTntActionList owner)
            {
                mOwner = owner;
            }

            /// <summary>
            /// Runs for Add and Insert, so each action added that way points back to this list
            /// before it joins the collection.
            /// </summary>
            protected override void InsertItem(int index, TTntAction item)
            {
                item.ActionList = mOwner;
                base.InsertItem(index, item);
            }
        }

        private class Binding
        {
            private readonly object mComponent;
            private readonly TTntAction mAction;

            public Binding(object component, TTntAction action)
            {
                mComponent = component;
                mAction = action;
                // A split button listens to ButtonClick, the click on its button part, instead of
                // Click.
                if (component is ToolStripSplitButton split)
                {
                    split.ButtonClick += OnClick;
                }
                else if (component is ToolStripItem item)
                {
                    item.Click += OnClick;
                }
                else
                {
                    ((Control)component).Click += OnClick;
                }
                // Text and tooltip are copied once, only to ToolStrip items and only when the
                // action has text; a Control keeps its own text.
                if (!string.IsNullOrEmpty(action.Text) && component is ToolStripItem shown)
                {
                    shown.Text = action.Text;
                    shown.ToolTipText = action.ToolTipText;
                }
                action.EnabledChanged += OnEnabledChanged;
                // Copies the current Enabled state at once instead of waiting for its first
                // change.
                OnEnabledChanged(action, EventArgs.Empty);
            }

            /// <summary>
            /// Detaches from the same click event that the constructor picked by type; text and
            /// enabled state already set on the component stay as they are.
            /// </summary>
            public void Unbind()
            {
                if (mComponent is ToolStripSplitButton split)
                {
                    split.ButtonClick -= OnClick;
                }
                else if (mComponent is ToolStripItem item)
                {
                    item.Click -= OnClick;
                }
                else
                {
                    ((Control)mComponent).Click -= OnClick;
                }
                mAction.EnabledChanged -= OnEnabledChanged;
            }

            private void OnClick(object sender, EventArgs e)
            {
                mAction.DoExecute(mComponent);
            }

            private void OnEnabledChanged(object sender, EventArgs e)
            {
                if (mComponent is ToolStripItem item)
                {
                    item.Enabled = mAction.Enabled;
                }
                else
                {
                    ((Control)mComponent).Enabled = mAction.Enabled;
                }
            }
        }
    }
}
