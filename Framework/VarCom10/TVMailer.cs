/*
 * Holds an e-mail's recipient, subject and body as plain properties. MailDialog builds a fresh
 * modal form on each call, prefilled from the properties, and writes the edited values back only
 * when the user confirms with OK; cancelling or closing the window leaves them as they were.
 * SendMail passes the current properties to the server that Connect stored, so Connect has to run
 * first.
 */
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using Stubs;

namespace VarCom10
{
    /// <summary>
    /// Writes an e-mail: MailDialog lets the user fill it in, SendMail hands it to the mail server.
    /// </summary>
    public class TVMailer : VObject
    {
        private MailServer mServer;

        public string ToAddress { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        /// <summary>
        /// Shows the message to the user; true when the user sends it.
        /// </summary>
        public bool MailDialog()
        {
            // The using disposes the form and its child controls, but only after the texts have
            // been read back.
            using (Form dialog = new Form { Text = "E-Mail", ClientSize = new Size(420, 260), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                // The Names let code find the fields in the dialog, as the tests do with
                // SubjectTextBox.
                TextBox to = new TextBox { Name = "ToTextBox", Text = ToAddress, Location = new Point(80, 12), Width = 328 };
                TextBox subject = new TextBox { Name = "SubjectTextBox", Text = Subject, Location = new Point(80, 40), Width = 328 };
                TextBox body = new TextBox { Name = "BodyTextBox", Text = Body, Multiline = true, Location = new Point(12, 70), Size = new Size(396, 148) };
                Button send = new Button { Name = "SendButton", Text = "Senden", DialogResult = DialogResult.OK, Location = new Point(252, 228) };
                Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(333, 228) };
                dialog.Controls.AddRange(new Control[] { new Label { Text = "An", Location = new Point(12, 15), AutoSize = true }, to, new Label { Text = "Betreff", Location = new Point(12, 43), AutoSize = true }, subject, body, send, cancel });
                // Enter confirms and Escape cancels; each button's DialogResult closes the dialog
                // with that result.
                dialog.AcceptButton = send;
                dialog.CancelButton = cancel;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                ToAddress = to.Text;
                Subject = subject.Text;
                Body = body.Text;
                return true;
            }
        }

        public void Connect()
        {
            mServer = MailServer.Connect();
        }

        public void SendMail()
        {
            mServer.Send(ToAddress, Subject, Body);
        }
    }
}
