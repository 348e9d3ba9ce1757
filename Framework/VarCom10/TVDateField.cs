using System;
using BaseWrapper;

namespace VarCom10
{
    /// <summary>
    /// A date field (dd.MM.yyyy). GetVDate gives null while the text is no date.
    /// </summary>
    public class TVDateField : TVEdit
    {
        public void SetDate(VDate date)
        {
            Text = date == null ? "" : date.ToString();
        }

        public VDate GetVDate() => VDate.TryParse(Text, out VDate date) ? date : null;

        public override bool IsEmpty() => GetVDate() == null;

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            VDate date = GetVDate();
            if (date != null)
            {
                SetDate(date);
            }
        }
    }
}
