namespace PComponents
{
    /// <summary>
    /// The contact persons: name, function, telephone and e-mail.
    /// </summary>
    public class TPContactPanel : TPRecordPanel
    {
        public TPContactPanel() : base(("Name", "Name"), ("Function", "Funktion"), ("TelephoneNumber", "Telefon"), ("EmailAddress", "E-Mail"))
        {
        }
    }
}
