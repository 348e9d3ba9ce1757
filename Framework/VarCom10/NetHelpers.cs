using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Burkovsky.Controls;

namespace VarCom10
{
    public static class NetHelpers
    {
        /// <summary>
        /// The action with the given ID in one of the form's action lists, or null.
        /// </summary>
        public static TTntAction FindActionByName(Form form, string name) =>
            Lists(form).SelectMany(list => list.Actions).FirstOrDefault(action => action.ID == name);

        private static IEnumerable<TTntActionList> Lists(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => c is TTntActionList list ? new[] { list } : Lists(c));

        /// <summary>
        /// Disposes the objects of the list and drops the list.
        /// </summary>
        public static void delVec<T>(ref List<T> list)
        {
            if (list != null)
            {
                foreach (IDisposable item in list.OfType<IDisposable>())
                {
                    item.Dispose();
                }
                list = null;
            }
        }
    }
}
