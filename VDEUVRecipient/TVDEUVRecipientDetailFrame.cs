/*
 * Detail editor for a recipient record, built as a user control. A header panel holds key,
 * description and valid-from date, and three tab pages hold general data, contacts and notes. It
 * keeps no rules of its own: every handler forwards to the DEUVRecipientDetailState passed to
 * SetState and does nothing while none is set. Edits in the text fields, number fields, address
 * panel and sender combo all reach EnableSave through Change. The health fund panel searches on
 * exit or button click, a committed type change resets labels and clears the fund, and leaving a
 * changed valid-from date refreshes the sender list.
 */
namespace VDEUVRecipient {
    using System;
    using System.ComponentModel;
    using System.Drawing;


    /// <summary>
    /// Summary description for TVDEUVRecipientDetailFrame.
    /// </summary>
    public class TVDEUVRecipientDetailFrame : VarCom10.ImageListUserControl {
        /// <summary>
        /// Stays null until SetState is called. Every handler checks for null, so events raised
        /// while the controls are built or filled before that point do nothing.
        /// </summary>
        protected VDEUVRecipient.DEUVRecipientDetailState mState;
        
        #region Url und eMail
        /// <summary>
        /// The address is opened exactly as typed; an empty field is passed on unchanged.
        /// </summary>
        private void HomepageURLVEditPanelButtonClick(object Sender) {
            if (this.mState != null) {
                this.mState.DisplayUrlInBrowser(HomepageURLVEditPanel.Text);
            }
        }
        
        /// <summary>
        /// Same pattern as the homepage button, passing the e-mail field's text to
        /// DisplayEmailInBrowser.
        /// </summary>
        private void EMailVEditPanelButtonClick(object Sender) {
            if (this.mState != null) {
                this.mState.DisplayEmailInBrowser(EMailVEditPanel.Text);
            }
        }
        #endregion

        #region Speichern-Event auslösen
        /// <summary>
        /// This overload fits the panels' single-argument change events (OnEditChange). The
        /// overload below adapts the standard EventHandler. Both lead to EnableSave.
        /// </summary>
        private void Change(System.Object Sender) {
            if (this.mState != null) {
                this.mState.EnableSave();
            }
        }

        private void Change(System.Object Sender, System.EventArgs e) {
            this.Change(Sender);
        }
        #endregion

        private void HealthFundVEditPanelPanelExit(System.Object Sender) {
            // Searches only when the text was edited, so tabbing through an unchanged field leaves
            // the selected fund as it is. Exit passes false and the button passes true;
            // SearchHealthFund decides what that means.
            if (this.mState != null && HealthFundVEditPanel.IsChanged()) {
                this.mState.SearchHealthFund(false);
            }
        }
        
        /// <summary>
        /// The button searches even when the text is unchanged, unlike leaving the field.
        /// </summary>
        private void HealthFundVEditPanelButtonClick(object Sender) {
            if (this.mState != null) {
                this.mState.SearchHealthFund(true);
            }
        }
        
        #region Änderung des Typ's
        private void TypeOfHealthFundVComboBoxChange(object Sender, System.EventArgs e)
        {
            if (this.mState != null) {
                this.mState.SetLabelTexts();
                
                this.mState.EnableSave();
                
                // Clearing runs last, so the chosen health fund is dropped whenever the type
                // changes. SelectionChangeCommitted fires only on a user pick, not when the index
                // is set in code.
                this.mState.ClearHealthFund();
            }
        }
        #endregion

        #region Erzeugung
        public TVDEUVRecipientDetailFrame() {
            bool done = false;
            // If InitializeComponent throws, the half-built control is disposed here and the
            // exception still propagates to the caller.
            try {
                InitializeComponent();
                done = true;
            }
            finally {
                if (!done) {
                    base.Dispose(true);
                }
            }
        }
        #endregion

        /// <summary>
        /// Must be called before user edits are expected to enable saving, search health funds or
        /// open links.
        /// </summary>
        public void SetState(VDEUVRecipient.DEUVRecipientDetailState state) {
            // Replaces any earlier state; setting null again turns every handler back into a
            // no-op.
            this.mState = state;
        }

        #region Controls
        /// <summary>
        /// Fills the area below the 65-pixel header panel; tab 0 holds the general fields, 1 the
        /// contacts and 2 the notes.
        /// </summary>
        public VarCom10.TVPageControl PageControl1;
        public System.Windows.Forms.TabPage AllgemeinTabSheet;
        public VarCom10.TVLabel DEUVSenderVLabel;
        public VarCom10.TVLabel TypeOfHealthFundLabel;
        public VarCom10.TVLabel HealthFundVLabel;
        public VarCom10.TVLabel StdCompanyNumberVLabel;
        public VarCom10.TVLabel NameVLabel;
        public VarCom10.TVLabel FileNo1VLabel;
        public VarCom10.TVLabel FileNo2VLabel;
        public VarCom10.TVLabel FileNo3VLabel;
        public VarCom10.TVLabel FileNo4VLabel;
        /// <summary>
        /// Required; its OnChange goes through Change like the plain edits.
        /// </summary>
        public PComponents.TPAddressPanel PAddressPanel1;
        public VarCom10.TVComboBox TypeOfHealthFundVComboBox;
        /// <summary>
        /// Required; exit, button click and text edits are all wired to handlers here.
        /// </summary>
        public VarCom10.TVEditPanel HealthFundVEditPanel;
        /// <summary>
        /// Disabled, so only code fills it, yet its TextChanged still reaches Change and enables
        /// saving when the state writes a number into it.
        /// </summary>
        public VarCom10.TVEdit StdCompanyNumberVEdit;
        public VarCom10.TVEdit NameVEdit;
        /// <summary>
        /// The file number fields are integer-only, not required and hide zero; each TextChanged
        /// calls Change.
        /// </summary>
        public VarCom10.TVNumberField FileNumberOfDEUVVNumberField;
        public VarCom10.TVNumberField FileNumberOfStatementOfContributionsVNumberField;
        public VarCom10.TVNumberField FileNumberZahlsAdviceVNumberField;
        public VarCom10.TVNumberField FileNumberKVdRStatementOfContributionsVNumberField;
        /// <summary>
        /// Its entries are reloaded by UpdateDEUVSenderVComboBox when a changed valid-from date is
        /// left; a user pick only enables saving.
        /// </summary>
        public VarCom10.TVComboBox DEUVSenderVComboBox;
        public System.Windows.Forms.TabPage ContactsTabSheet;
        public VarCom10.TVPanel VPanel1;
        public VarCom10.TVLabel TelephoneNumberVLabel;
        public VarCom10.TVLabel EMailAddressVLabel;
        public VarCom10.TVLabel InternetAddressVLabel;
        public VarCom10.TVLabel FaxNumberVLabel;
        public VarCom10.TVLabel ContactPersonLabel;
        public VarCom10.TVEdit PhoneVEdit;
        public VarCom10.TVEdit FaxVEdit;
        public VarCom10.TVEditPanel EMailVEditPanel;
        public VarCom10.TVEditPanel HomepageURLVEditPanel;
        public VarCom10.TVPanel VPanel2;
        /// <summary>
        /// No change event of this panel or the note panel is wired here, so their edits do not
        /// pass through Change.
        /// </summary>
        public PComponents.TPContactPanel PContactPanel1;
        public System.Windows.Forms.TabPage NotesTabSheet;
        public PComponents.TPNotePanel PNotePanel1;
        public VarCom10.TVPanel TopVPanel;
        public VarCom10.TVLabel KeyVLabel;
        public VarCom10.TVLabel ValidFromVLabel;
        /// <summary>
        /// Key and description are disabled and have no change handler; they only display values.
        /// </summary>
        public VarCom10.TVEdit KeyVEdit;
        public VarCom10.TVEdit DescriptionVEdit;
        /// <summary>
        /// Required; TextChanged enables saving and Leave may reload the sender list.
        /// </summary>
        public VarCom10.TVDateField ValidFromVDateField;
        public VarCom10.TVTranslator VTranslator1;
        public VarCom10.TTntActionList ActionList1;
        /// <summary>
        /// Holds the three logo actions; the list is hidden and no action handler is attached in
        /// this class.
        /// </summary>
        public VarCom10.TTntActionList ActionList2;
        public Burkovsky.Controls.TTntAction LoadLogoAction;
        public Burkovsky.Controls.TTntAction SaveLogoAsAction;
        public VarCom10.TVLabel FileNumberEELVLabel;
        public VarCom10.TVNumberField FileNumberEELVNumberField;
        public VarCom10.TVLabel FileNo5VLabel;
        public VarCom10.TVNumberField FileNumberAAGVNumberField;
        public VarCom10.TVNumberField FileNumberRVBEAVNumberField;
        public VarCom10.TVLabel FileNumberRVBEAVLabel;
        public VarCom10.TVNumberField FileNumberAEINSVNumberField;
        public VarCom10.TVLabel FileNumberAEINSVLabel;
        public VarCom10.TVLabel FileNumberEAUVLabel;
        public VarCom10.TVNumberField FileNumberEAUVNumberField;
        public VarCom10.TVNumberField FileNumberALGVNumberField;
        public VarCom10.TVLabel FileNumberALGVLabel;
        public VarCom10.TVNumberField FileNumberEUBPVNumberField;
        public VarCom10.TVLabel FileNumberEUBPVLabel;
        public Burkovsky.Controls.TTntAction DeleteLogoAction;
        /// <summary>
        /// Container handed to both action lists; DisposeComponents releases it on an explicit
        /// dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion


        /// <summary>
        /// Each SuspendLayout and BeginInit here is paired with a ResumeLayout or EndInit at the
        /// end, so the layout is computed once, after every property is set.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVDEUVRecipientDetailFrame));
            this.PageControl1 = new VarCom10.TVPageControl();
            this.AllgemeinTabSheet = new System.Windows.Forms.TabPage();
            this.FileNumberALGVNumberField = new VarCom10.TVNumberField();
            this.FileNumberALGVLabel = new VarCom10.TVLabel();
            this.FileNumberEAUVLabel = new VarCom10.TVLabel();
            this.FileNumberEAUVNumberField = new VarCom10.TVNumberField();
            this.FileNumberAEINSVNumberField = new VarCom10.TVNumberField();
            this.FileNumberAEINSVLabel = new VarCom10.TVLabel();
            this.FileNumberRVBEAVNumberField = new VarCom10.TVNumberField();
            this.FileNumberRVBEAVLabel = new VarCom10.TVLabel();
            this.FileNumberEELVLabel = new VarCom10.TVLabel();
            this.FileNumberEELVNumberField = new VarCom10.TVNumberField();
            this.FileNo5VLabel = new VarCom10.TVLabel();
            this.FileNumberAAGVNumberField = new VarCom10.TVNumberField();
            this.DEUVSenderVLabel = new VarCom10.TVLabel();
            this.TypeOfHealthFundLabel = new VarCom10.TVLabel();
            this.HealthFundVLabel = new VarCom10.TVLabel();
            this.StdCompanyNumberVLabel = new VarCom10.TVLabel();
            this.NameVLabel = new VarCom10.TVLabel();
            this.FileNo1VLabel = new VarCom10.TVLabel();
            this.FileNo2VLabel = new VarCom10.TVLabel();
            this.FileNo3VLabel = new VarCom10.TVLabel();
            this.FileNo4VLabel = new VarCom10.TVLabel();
            this.PAddressPanel1 = new PComponents.TPAddressPanel();
            this.TypeOfHealthFundVComboBox = new VarCom10.TVComboBox();
            this.HealthFundVEditPanel = new VarCom10.TVEditPanel();
            this.StdCompanyNumberVEdit = new VarCom10.TVEdit();
            this.NameVEdit = new VarCom10.TVEdit();
            this.FileNumberOfDEUVVNumberField = new VarCom10.TVNumberField();
            this.FileNumberOfStatementOfContributionsVNumberField = new VarCom10.TVNumberField();
            this.FileNumberZahlsAdviceVNumberField = new VarCom10.TVNumberField();
            this.FileNumberKVdRStatementOfContributionsVNumberField = new VarCom10.TVNumberField();
            this.DEUVSenderVComboBox = new VarCom10.TVComboBox();
            this.ContactsTabSheet = new System.Windows.Forms.TabPage();
            this.VPanel2 = new VarCom10.TVPanel();
            this.PContactPanel1 = new PComponents.TPContactPanel();
            this.VPanel1 = new VarCom10.TVPanel();
            this.TelephoneNumberVLabel = new VarCom10.TVLabel();
            this.EMailAddressVLabel = new VarCom10.TVLabel();
            this.InternetAddressVLabel = new VarCom10.TVLabel();
            this.FaxNumberVLabel = new VarCom10.TVLabel();
            this.ContactPersonLabel = new VarCom10.TVLabel();
            this.PhoneVEdit = new VarCom10.TVEdit();
            this.FaxVEdit = new VarCom10.TVEdit();
            this.EMailVEditPanel = new VarCom10.TVEditPanel();
            this.HomepageURLVEditPanel = new VarCom10.TVEditPanel();
            this.NotesTabSheet = new System.Windows.Forms.TabPage();
            this.PNotePanel1 = new PComponents.TPNotePanel();
            this.TopVPanel = new VarCom10.TVPanel();
            this.KeyVLabel = new VarCom10.TVLabel();
            this.ValidFromVLabel = new VarCom10.TVLabel();
            this.KeyVEdit = new VarCom10.TVEdit();
            this.DescriptionVEdit = new VarCom10.TVEdit();
            this.ValidFromVDateField = new VarCom10.TVDateField();
            this.VTranslator1 = new VarCom10.TVTranslator();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.ActionList2 = new VarCom10.TTntActionList(this.components);
            this.DeleteLogoAction = new Burkovsky.Controls.TTntAction();
            this.SaveLogoAsAction = new Burkovsky.Controls.TTntAction();
            this.LoadLogoAction = new Burkovsky.Controls.TTntAction();
            this.FileNumberEUBPVLabel = new VarCom10.TVLabel();
            this.FileNumberEUBPVNumberField = new VarCom10.TVNumberField();
            this.PageControl1.SuspendLayout();
            this.AllgemeinTabSheet.SuspendLayout();
            this.ContactsTabSheet.SuspendLayout();
            this.VPanel2.SuspendLayout();
            this.VPanel1.SuspendLayout();
            this.NotesTabSheet.SuspendLayout();
            this.TopVPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList2)).BeginInit();
            this.SuspendLayout();
            // 
            // PageControl1
            // 
            this.PageControl1.ActivePage = this.AllgemeinTabSheet;
            this.PageControl1.ActivePageIndex = 0;
            this.PageControl1.Controls.Add(this.AllgemeinTabSheet);
            this.PageControl1.Controls.Add(this.ContactsTabSheet);
            this.PageControl1.Controls.Add(this.NotesTabSheet);
            this.PageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PageControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PageControl1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PageControl1.Location = new System.Drawing.Point(0, 65);
            this.PageControl1.Name = "PageControl1";
            this.PageControl1.SelectedIndex = 0;
            this.PageControl1.Size = new System.Drawing.Size(780, 515);
            this.PageControl1.TabIndex = 1;
            // 
            // AllgemeinTabSheet
            // 
            this.ActionList2.SetAction(this.AllgemeinTabSheet, null);
            this.ActionList1.SetAction(this.AllgemeinTabSheet, null);
            this.AllgemeinTabSheet.Controls.Add(this.FileNumberEUBPVNumberField);
            this.AllgemeinTabSheet.Controls.Add(this.FileNumberEUBPVLabel);
            this.AllgemeinTabSheet.Controls.Add(this.FileNumberALGVNumberField);
            this.AllgemeinTabSheet.Controls.Add(this.FileNumberALGVLabel);
            this.AllgemeinTabSheet.Controls.Add(this.FileNumberEAUVLabel);
            this.AllgemeinTabSheet.Controls.Add(this.FileNumberEAUVNumberField);
            this.AllgemeinTabSheet.Controls.Add(this.FileNumberAEINSVNumberField);
            this.AllgemeinTabSheet.Controls.Add(this.FileNumberAEINSVLabel);
            this.AllgemeinTabSheet.Controls.Add(this.FileNumberRVBEAVNumberField);
            this.AllgemeinTabSheet.Controls.Add(this.FileNumberRVBEAVLabel);
            this.AllgemeinTabSheet.Controls.Add(this.FileNumberEELVLabel);
            this.AllgemeinTabSheet.Controls.Add(this.FileNumberEELVNumberField);
            this.AllgemeinTabSheet.Controls.Add(this.FileNo5VLabel);
            this.AllgemeinTabSheet.Controls.Add(this.FileNumberAAGVNumberField);
            this.AllgemeinTabSheet.Controls.Add(this.DEUVSenderVLabel);
            this.AllgemeinTabSheet.Controls.Add(this.TypeOfHealthFundLabel);
            this.AllgemeinTabSheet.Controls.Add(this.HealthFundVLabel);
            this.AllgemeinTabSheet.Controls.Add(this.StdCompanyNumberVLabel);
            this.AllgemeinTabSheet.Controls.Add(this.NameVLabel);
            this.AllgemeinTabSheet.Controls.Add(this.FileNo1VLabel);
            this.AllgemeinTabSheet.Controls.Add(this.FileNo2VLabel);
            this.AllgemeinTabSheet.Controls.Add(this.FileNo3VLabel);
            this.AllgemeinTabSheet.Controls.Add(this.FileNo4VLabel);
            this.AllgemeinTabSheet.Controls.Add(this.PAddressPanel1);
            this.AllgemeinTabSheet.Controls.Add(this.TypeOfHealthFundVComboBox);
            this.AllgemeinTabSheet.Controls.Add(this.HealthFundVEditPanel);
            this.AllgemeinTabSheet.Controls.Add(this.StdCompanyNumberVEdit);
            this.AllgemeinTabSheet.Controls.Add(this.NameVEdit);
            this.AllgemeinTabSheet.Controls.Add(this.FileNumberOfDEUVVNumberField);
            this.AllgemeinTabSheet.Controls.Add(this.FileNumberOfStatementOfContributionsVNumberField);
            this.AllgemeinTabSheet.Controls.Add(this.FileNumberZahlsAdviceVNumberField);
            this.AllgemeinTabSheet.Controls.Add(this.FileNumberKVdRStatementOfContributionsVNumberField);
            this.AllgemeinTabSheet.Controls.Add(this.DEUVSenderVComboBox);
            this.AllgemeinTabSheet.Location = new System.Drawing.Point(4, 22);
            this.AllgemeinTabSheet.Name = "AllgemeinTabSheet";
            this.AllgemeinTabSheet.Size = new System.Drawing.Size(772, 489);
            this.AllgemeinTabSheet.TabIndex = 0;
            this.AllgemeinTabSheet.Text = "DEÜV-Empfänger";
            // 
            // FileNumberALGVNumberField
            // 
            this.FileNumberALGVNumberField.DecimalPlaces = 0;
            this.FileNumberALGVNumberField.EmptyValueAllowed = false;
            this.FileNumberALGVNumberField.IntegerOnly = true;
            this.FileNumberALGVNumberField.Location = new System.Drawing.Point(180, 306);
            this.FileNumberALGVNumberField.MinDigits = 0;
            this.FileNumberALGVNumberField.Name = "FileNumberALGVNumberField";
            this.FileNumberALGVNumberField.Required = false;
            this.FileNumberALGVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FileNumberALGVNumberField.ShowThousandSeparator = true;
            this.FileNumberALGVNumberField.ShowZero = false;
            this.FileNumberALGVNumberField.Size = new System.Drawing.Size(65, 21);
            this.FileNumberALGVNumberField.TabIndex = 14;
            this.FileNumberALGVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FileNumberALGVNumberField.WordWrap = false;
            this.FileNumberALGVNumberField.TextChanged += new System.EventHandler(this.Change);
            // 
            // FileNumberALGVLabel
            // 
            this.FileNumberALGVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FileNumberALGVLabel.AutoTruncate = false;
            this.FileNumberALGVLabel.BackColor = System.Drawing.Color.Transparent;
            this.FileNumberALGVLabel.CheckBox = null;
            this.FileNumberALGVLabel.FocusControl = null;
            this.FileNumberALGVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileNumberALGVLabel.Location = new System.Drawing.Point(65, 310);
            this.FileNumberALGVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.FileNumberALGVLabel.Name = "FileNumberALGVLabel";
            this.FileNumberALGVLabel.Size = new System.Drawing.Size(111, 13);
            this.FileNumberALGVLabel.TabIndex = 29;
            this.FileNumberALGVLabel.Text = "Lfd. Datei-Nr. BA BEA";
            this.FileNumberALGVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FileNumberEAUVLabel
            // 
            this.FileNumberEAUVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FileNumberEAUVLabel.AutoTruncate = false;
            this.FileNumberEAUVLabel.BackColor = System.Drawing.Color.Transparent;
            this.FileNumberEAUVLabel.CheckBox = null;
            this.FileNumberEAUVLabel.FocusControl = null;
            this.FileNumberEAUVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileNumberEAUVLabel.Location = new System.Drawing.Point(394, 310);
            this.FileNumberEAUVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.FileNumberEAUVLabel.Name = "FileNumberEAUVLabel";
            this.FileNumberEAUVLabel.Size = new System.Drawing.Size(96, 13);
            this.FileNumberEAUVLabel.TabIndex = 28;
            this.FileNumberEAUVLabel.Text = "Lfd. Datei-Nr. eAU";
            this.FileNumberEAUVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FileNumberEAUVNumberField
            // 
            this.FileNumberEAUVNumberField.DecimalPlaces = 0;
            this.FileNumberEAUVNumberField.EmptyValueAllowed = false;
            this.FileNumberEAUVNumberField.IntegerOnly = true;
            this.FileNumberEAUVNumberField.Location = new System.Drawing.Point(494, 306);
            this.FileNumberEAUVNumberField.MinDigits = 0;
            this.FileNumberEAUVNumberField.Name = "FileNumberEAUVNumberField";
            this.FileNumberEAUVNumberField.Required = false;
            this.FileNumberEAUVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FileNumberEAUVNumberField.ShowThousandSeparator = true;
            this.FileNumberEAUVNumberField.ShowZero = false;
            this.FileNumberEAUVNumberField.Size = new System.Drawing.Size(65, 21);
            this.FileNumberEAUVNumberField.TabIndex = 15;
            this.FileNumberEAUVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FileNumberEAUVNumberField.WordWrap = false;
            this.FileNumberEAUVNumberField.TextChanged += new System.EventHandler(this.Change);
            // 
            // FileNumberAEINSVNumberField
            // 
            this.FileNumberAEINSVNumberField.DecimalPlaces = 0;
            this.FileNumberAEINSVNumberField.EmptyValueAllowed = false;
            this.FileNumberAEINSVNumberField.IntegerOnly = true;
            this.FileNumberAEINSVNumberField.Location = new System.Drawing.Point(494, 283);
            this.FileNumberAEINSVNumberField.MinDigits = 0;
            this.FileNumberAEINSVNumberField.Name = "FileNumberAEINSVNumberField";
            this.FileNumberAEINSVNumberField.Required = false;
            this.FileNumberAEINSVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FileNumberAEINSVNumberField.ShowThousandSeparator = true;
            this.FileNumberAEINSVNumberField.ShowZero = false;
            this.FileNumberAEINSVNumberField.Size = new System.Drawing.Size(65, 21);
            this.FileNumberAEINSVNumberField.TabIndex = 13;
            this.FileNumberAEINSVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FileNumberAEINSVNumberField.WordWrap = false;
            this.FileNumberAEINSVNumberField.TextChanged += new System.EventHandler(this.Change);
            // 
            // FileNumberAEINSVLabel
            // 
            this.FileNumberAEINSVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FileNumberAEINSVLabel.AutoTruncate = false;
            this.FileNumberAEINSVLabel.BackColor = System.Drawing.Color.Transparent;
            this.FileNumberAEINSVLabel.CheckBox = null;
            this.FileNumberAEINSVLabel.FocusControl = null;
            this.FileNumberAEINSVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileNumberAEINSVLabel.Location = new System.Drawing.Point(401, 287);
            this.FileNumberAEINSVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.FileNumberAEINSVLabel.Name = "FileNumberAEINSVLabel";
            this.FileNumberAEINSVLabel.Size = new System.Drawing.Size(89, 13);
            this.FileNumberAEINSVLabel.TabIndex = 26;
            this.FileNumberAEINSVLabel.Text = "Lfd. Datei-Nr. A1";
            this.FileNumberAEINSVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FileNumberRVBEAVNumberField
            // 
            this.FileNumberRVBEAVNumberField.DecimalPlaces = 0;
            this.FileNumberRVBEAVNumberField.EmptyValueAllowed = false;
            this.FileNumberRVBEAVNumberField.IntegerOnly = true;
            this.FileNumberRVBEAVNumberField.Location = new System.Drawing.Point(180, 283);
            this.FileNumberRVBEAVNumberField.MinDigits = 0;
            this.FileNumberRVBEAVNumberField.Name = "FileNumberRVBEAVNumberField";
            this.FileNumberRVBEAVNumberField.Required = false;
            this.FileNumberRVBEAVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FileNumberRVBEAVNumberField.ShowThousandSeparator = true;
            this.FileNumberRVBEAVNumberField.ShowZero = false;
            this.FileNumberRVBEAVNumberField.Size = new System.Drawing.Size(65, 21);
            this.FileNumberRVBEAVNumberField.TabIndex = 12;
            this.FileNumberRVBEAVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FileNumberRVBEAVNumberField.WordWrap = false;
            this.FileNumberRVBEAVNumberField.TextChanged += new System.EventHandler(this.Change);
            // 
            // FileNumberRVBEAVLabel
            // 
            this.FileNumberRVBEAVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FileNumberRVBEAVLabel.AutoTruncate = false;
            this.FileNumberRVBEAVLabel.BackColor = System.Drawing.Color.Transparent;
            this.FileNumberRVBEAVLabel.CheckBox = null;
            this.FileNumberRVBEAVLabel.FocusControl = null;
            this.FileNumberRVBEAVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileNumberRVBEAVLabel.Location = new System.Drawing.Point(71, 287);
            this.FileNumberRVBEAVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.FileNumberRVBEAVLabel.Name = "FileNumberRVBEAVLabel";
            this.FileNumberRVBEAVLabel.Size = new System.Drawing.Size(105, 13);
            this.FileNumberRVBEAVLabel.TabIndex = 25;
            this.FileNumberRVBEAVLabel.Text = "Lfd. Datei-Nr. rvBEA";
            this.FileNumberRVBEAVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FileNumberEELVLabel
            // 
            this.FileNumberEELVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FileNumberEELVLabel.AutoTruncate = false;
            this.FileNumberEELVLabel.BackColor = System.Drawing.Color.Transparent;
            this.FileNumberEELVLabel.CheckBox = null;
            this.FileNumberEELVLabel.FocusControl = null;
            this.FileNumberEELVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileNumberEELVLabel.Location = new System.Drawing.Point(397, 264);
            this.FileNumberEELVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.FileNumberEELVLabel.Name = "FileNumberEELVLabel";
            this.FileNumberEELVLabel.Size = new System.Drawing.Size(93, 13);
            this.FileNumberEELVLabel.TabIndex = 24;
            this.FileNumberEELVLabel.Text = "Lfd. Datei-Nr. EEL";
            this.FileNumberEELVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FileNumberEELVNumberField
            // 
            this.FileNumberEELVNumberField.DecimalPlaces = 0;
            this.FileNumberEELVNumberField.EmptyValueAllowed = false;
            this.FileNumberEELVNumberField.IntegerOnly = true;
            this.FileNumberEELVNumberField.Location = new System.Drawing.Point(494, 260);
            this.FileNumberEELVNumberField.MinDigits = 0;
            this.FileNumberEELVNumberField.Name = "FileNumberEELVNumberField";
            this.FileNumberEELVNumberField.Required = false;
            this.FileNumberEELVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FileNumberEELVNumberField.ShowThousandSeparator = true;
            this.FileNumberEELVNumberField.ShowZero = false;
            this.FileNumberEELVNumberField.Size = new System.Drawing.Size(65, 21);
            this.FileNumberEELVNumberField.TabIndex = 11;
            this.FileNumberEELVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FileNumberEELVNumberField.WordWrap = false;
            this.FileNumberEELVNumberField.TextChanged += new System.EventHandler(this.Change);
            // 
            // FileNo5VLabel
            // 
            this.FileNo5VLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FileNo5VLabel.AutoTruncate = false;
            this.FileNo5VLabel.BackColor = System.Drawing.Color.Transparent;
            this.FileNo5VLabel.CheckBox = null;
            this.FileNo5VLabel.FocusControl = null;
            this.FileNo5VLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileNo5VLabel.Location = new System.Drawing.Point(79, 264);
            this.FileNo5VLabel.Margin = new System.Windows.Forms.Padding(0);
            this.FileNo5VLabel.Name = "FileNo5VLabel";
            this.FileNo5VLabel.Size = new System.Drawing.Size(97, 13);
            this.FileNo5VLabel.TabIndex = 22;
            this.FileNo5VLabel.Text = "Lfd. Datei-Nr. AAG";
            this.FileNo5VLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FileNumberAAGVNumberField
            // 
            this.FileNumberAAGVNumberField.DecimalPlaces = 0;
            this.FileNumberAAGVNumberField.EmptyValueAllowed = false;
            this.FileNumberAAGVNumberField.IntegerOnly = true;
            this.FileNumberAAGVNumberField.Location = new System.Drawing.Point(180, 260);
            this.FileNumberAAGVNumberField.MinDigits = 0;
            this.FileNumberAAGVNumberField.Name = "FileNumberAAGVNumberField";
            this.FileNumberAAGVNumberField.Required = false;
            this.FileNumberAAGVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FileNumberAAGVNumberField.ShowThousandSeparator = true;
            this.FileNumberAAGVNumberField.ShowZero = false;
            this.FileNumberAAGVNumberField.Size = new System.Drawing.Size(65, 21);
            this.FileNumberAAGVNumberField.TabIndex = 10;
            this.FileNumberAAGVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FileNumberAAGVNumberField.TextChanged += new System.EventHandler(this.Change);
            // 
            // DEUVSenderVLabel
            // 
            this.DEUVSenderVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DEUVSenderVLabel.AutoTruncate = false;
            this.DEUVSenderVLabel.BackColor = System.Drawing.Color.Transparent;
            this.DEUVSenderVLabel.CheckBox = null;
            this.DEUVSenderVLabel.FocusControl = null;
            this.DEUVSenderVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DEUVSenderVLabel.Location = new System.Drawing.Point(93, 14);
            this.DEUVSenderVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.DEUVSenderVLabel.Name = "DEUVSenderVLabel";
            this.DEUVSenderVLabel.Size = new System.Drawing.Size(83, 13);
            this.DEUVSenderVLabel.TabIndex = 13;
            this.DEUVSenderVLabel.Text = "DEÜV-Absender";
            this.DEUVSenderVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TypeOfHealthFundLabel
            // 
            this.TypeOfHealthFundLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TypeOfHealthFundLabel.AutoTruncate = false;
            this.TypeOfHealthFundLabel.BackColor = System.Drawing.Color.Transparent;
            this.TypeOfHealthFundLabel.CheckBox = null;
            this.TypeOfHealthFundLabel.FocusControl = null;
            this.TypeOfHealthFundLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TypeOfHealthFundLabel.Location = new System.Drawing.Point(121, 37);
            this.TypeOfHealthFundLabel.Margin = new System.Windows.Forms.Padding(0);
            this.TypeOfHealthFundLabel.Name = "TypeOfHealthFundLabel";
            this.TypeOfHealthFundLabel.Size = new System.Drawing.Size(55, 13);
            this.TypeOfHealthFundLabel.TabIndex = 14;
            this.TypeOfHealthFundLabel.Tag = "161";
            this.TypeOfHealthFundLabel.Text = "Kassenart";
            this.TypeOfHealthFundLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // HealthFundVLabel
            // 
            this.HealthFundVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.HealthFundVLabel.AutoTruncate = false;
            this.HealthFundVLabel.BackColor = System.Drawing.Color.Transparent;
            this.HealthFundVLabel.CheckBox = null;
            this.HealthFundVLabel.FocusControl = null;
            this.HealthFundVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HealthFundVLabel.Location = new System.Drawing.Point(71, 60);
            this.HealthFundVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.HealthFundVLabel.Name = "HealthFundVLabel";
            this.HealthFundVLabel.Size = new System.Drawing.Size(105, 13);
            this.HealthFundVLabel.TabIndex = 15;
            this.HealthFundVLabel.Text = "Datenannahmestelle";
            this.HealthFundVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StdCompanyNumberVLabel
            // 
            this.StdCompanyNumberVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.StdCompanyNumberVLabel.AutoTruncate = false;
            this.StdCompanyNumberVLabel.BackColor = System.Drawing.Color.Transparent;
            this.StdCompanyNumberVLabel.CheckBox = null;
            this.StdCompanyNumberVLabel.FocusControl = null;
            this.StdCompanyNumberVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StdCompanyNumberVLabel.Location = new System.Drawing.Point(56, 83);
            this.StdCompanyNumberVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.StdCompanyNumberVLabel.Name = "StdCompanyNumberVLabel";
            this.StdCompanyNumberVLabel.Size = new System.Drawing.Size(120, 13);
            this.StdCompanyNumberVLabel.TabIndex = 16;
            this.StdCompanyNumberVLabel.Text = "Betriebs-Nr. Empfänger";
            this.StdCompanyNumberVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NameVLabel
            // 
            this.NameVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.NameVLabel.AutoTruncate = false;
            this.NameVLabel.BackColor = System.Drawing.Color.Transparent;
            this.NameVLabel.CheckBox = null;
            this.NameVLabel.FocusControl = null;
            this.NameVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NameVLabel.Location = new System.Drawing.Point(87, 105);
            this.NameVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.NameVLabel.Name = "NameVLabel";
            this.NameVLabel.Size = new System.Drawing.Size(89, 13);
            this.NameVLabel.TabIndex = 17;
            this.NameVLabel.Text = "DEÜV-Empfänger";
            this.NameVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FileNo1VLabel
            // 
            this.FileNo1VLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FileNo1VLabel.AutoTruncate = false;
            this.FileNo1VLabel.BackColor = System.Drawing.Color.Transparent;
            this.FileNo1VLabel.CheckBox = null;
            this.FileNo1VLabel.FocusControl = null;
            this.FileNo1VLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileNo1VLabel.Location = new System.Drawing.Point(74, 218);
            this.FileNo1VLabel.Margin = new System.Windows.Forms.Padding(0);
            this.FileNo1VLabel.Name = "FileNo1VLabel";
            this.FileNo1VLabel.Size = new System.Drawing.Size(102, 13);
            this.FileNo1VLabel.TabIndex = 18;
            this.FileNo1VLabel.Text = "Lfd. Datei-Nr. DEÜV";
            this.FileNo1VLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FileNo2VLabel
            // 
            this.FileNo2VLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FileNo2VLabel.AutoTruncate = false;
            this.FileNo2VLabel.BackColor = System.Drawing.Color.Transparent;
            this.FileNo2VLabel.CheckBox = null;
            this.FileNo2VLabel.FocusControl = null;
            this.FileNo2VLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileNo2VLabel.Location = new System.Drawing.Point(331, 218);
            this.FileNo2VLabel.Margin = new System.Windows.Forms.Padding(0);
            this.FileNo2VLabel.Name = "FileNo2VLabel";
            this.FileNo2VLabel.Size = new System.Drawing.Size(159, 13);
            this.FileNo2VLabel.TabIndex = 19;
            this.FileNo2VLabel.Text = "Lfd. Datei-Nr. Beitragsnachweis";
            this.FileNo2VLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FileNo3VLabel
            // 
            this.FileNo3VLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FileNo3VLabel.AutoTruncate = false;
            this.FileNo3VLabel.BackColor = System.Drawing.Color.Transparent;
            this.FileNo3VLabel.CheckBox = null;
            this.FileNo3VLabel.FocusControl = null;
            this.FileNo3VLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileNo3VLabel.Location = new System.Drawing.Point(75, 241);
            this.FileNo3VLabel.Margin = new System.Windows.Forms.Padding(0);
            this.FileNo3VLabel.Name = "FileNo3VLabel";
            this.FileNo3VLabel.Size = new System.Drawing.Size(101, 13);
            this.FileNo3VLabel.TabIndex = 20;
            this.FileNo3VLabel.Text = "Lfd. Datei-Nr. KVdR";
            this.FileNo3VLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FileNo4VLabel
            // 
            this.FileNo4VLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FileNo4VLabel.AutoTruncate = false;
            this.FileNo4VLabel.BackColor = System.Drawing.Color.Transparent;
            this.FileNo4VLabel.CheckBox = null;
            this.FileNo4VLabel.FocusControl = null;
            this.FileNo4VLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileNo4VLabel.Location = new System.Drawing.Point(348, 241);
            this.FileNo4VLabel.Margin = new System.Windows.Forms.Padding(0);
            this.FileNo4VLabel.Name = "FileNo4VLabel";
            this.FileNo4VLabel.Size = new System.Drawing.Size(142, 13);
            this.FileNo4VLabel.TabIndex = 21;
            this.FileNo4VLabel.Text = "Lfd. Datei-Nr. KVdR-BWNAC";
            this.FileNo4VLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PAddressPanel1
            // 
            this.PAddressPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PAddressPanel1.Left0 = 180;
            this.PAddressPanel1.Location = new System.Drawing.Point(0, 125);
            this.PAddressPanel1.MinimumSize = new System.Drawing.Size(546, 85);
            this.PAddressPanel1.Name = "PAddressPanel1";
            this.PAddressPanel1.Required = true;
            this.PAddressPanel1.Size = new System.Drawing.Size(560, 87);
            this.PAddressPanel1.TabIndex = 5;
            this.PAddressPanel1.Width0 = 379;
            this.PAddressPanel1.OnChange += new System.EventHandler(this.Change);
            // 
            // TypeOfHealthFundVComboBox
            // 
            this.TypeOfHealthFundVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.TypeOfHealthFundVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.TypeOfHealthFundVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.TypeOfHealthFundVComboBox.Delimiter = '|';
            this.TypeOfHealthFundVComboBox.DropDownColumns = 1;
            this.TypeOfHealthFundVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeOfHealthFundVComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TypeOfHealthFundVComboBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TypeOfHealthFundVComboBox.ItemHeight = 13;
            this.TypeOfHealthFundVComboBox.ItemIndex = -1;
            this.TypeOfHealthFundVComboBox.LicenseCode = null;
            this.TypeOfHealthFundVComboBox.Location = new System.Drawing.Point(180, 33);
            this.TypeOfHealthFundVComboBox.Name = "TypeOfHealthFundVComboBox";
            this.TypeOfHealthFundVComboBox.OldIndex = 0;
            this.TypeOfHealthFundVComboBox.Required = true;
            this.TypeOfHealthFundVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.TypeOfHealthFundVComboBox.Size = new System.Drawing.Size(137, 21);
            this.TypeOfHealthFundVComboBox.TabIndex = 1;
            this.TypeOfHealthFundVComboBox.Tag = "180";
            this.TypeOfHealthFundVComboBox.VItems = null;
            this.TypeOfHealthFundVComboBox.SelectionChangeCommitted += new System.EventHandler(this.TypeOfHealthFundVComboBoxChange);
            // 
            // HealthFundVEditPanel
            // 
            this.HealthFundVEditPanel.Bitmap = null;
            this.HealthFundVEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HealthFundVEditPanel.Location = new System.Drawing.Point(180, 56);
            this.HealthFundVEditPanel.MaxLength = 32767;
            this.HealthFundVEditPanel.Name = "HealthFundVEditPanel";
            this.HealthFundVEditPanel.Required = true;
            this.HealthFundVEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.HealthFundVEditPanel.Size = new System.Drawing.Size(379, 21);
            this.HealthFundVEditPanel.TabIndex = 2;
            this.HealthFundVEditPanel.OnPanelExit += new VarCom10.PanelExitEventHandler(this.HealthFundVEditPanelPanelExit);
            this.HealthFundVEditPanel.OnButtonClick += new VarCom10.ButtonClickEventHandler(this.HealthFundVEditPanelButtonClick);
            this.HealthFundVEditPanel.OnEditChange += new VarCom10.ChangeEventHandler(this.Change);
            // 
            // StdCompanyNumberVEdit
            // 
            this.StdCompanyNumberVEdit.Enabled = false;
            this.StdCompanyNumberVEdit.Location = new System.Drawing.Point(180, 79);
            this.StdCompanyNumberVEdit.Name = "StdCompanyNumberVEdit";
            this.StdCompanyNumberVEdit.Required = true;
            this.StdCompanyNumberVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.StdCompanyNumberVEdit.Size = new System.Drawing.Size(121, 21);
            this.StdCompanyNumberVEdit.TabIndex = 3;
            this.StdCompanyNumberVEdit.TextChanged += new System.EventHandler(this.Change);
            // 
            // NameVEdit
            // 
            this.NameVEdit.Location = new System.Drawing.Point(180, 102);
            this.NameVEdit.Name = "NameVEdit";
            this.NameVEdit.Required = true;
            this.NameVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.NameVEdit.Size = new System.Drawing.Size(379, 21);
            this.NameVEdit.TabIndex = 4;
            this.NameVEdit.TextChanged += new System.EventHandler(this.Change);
            // 
            // FileNumberOfDEUVVNumberField
            // 
            this.FileNumberOfDEUVVNumberField.DecimalPlaces = 0;
            this.FileNumberOfDEUVVNumberField.EmptyValueAllowed = false;
            this.FileNumberOfDEUVVNumberField.IntegerOnly = true;
            this.FileNumberOfDEUVVNumberField.Location = new System.Drawing.Point(180, 214);
            this.FileNumberOfDEUVVNumberField.MinDigits = 0;
            this.FileNumberOfDEUVVNumberField.Name = "FileNumberOfDEUVVNumberField";
            this.FileNumberOfDEUVVNumberField.Required = false;
            this.FileNumberOfDEUVVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FileNumberOfDEUVVNumberField.ShowThousandSeparator = true;
            this.FileNumberOfDEUVVNumberField.ShowZero = false;
            this.FileNumberOfDEUVVNumberField.Size = new System.Drawing.Size(65, 21);
            this.FileNumberOfDEUVVNumberField.TabIndex = 6;
            this.FileNumberOfDEUVVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FileNumberOfDEUVVNumberField.TextChanged += new System.EventHandler(this.Change);
            // 
            // FileNumberOfStatementOfContributionsVNumberField
            // 
            this.FileNumberOfStatementOfContributionsVNumberField.DecimalPlaces = 0;
            this.FileNumberOfStatementOfContributionsVNumberField.EmptyValueAllowed = false;
            this.FileNumberOfStatementOfContributionsVNumberField.IntegerOnly = true;
            this.FileNumberOfStatementOfContributionsVNumberField.Location = new System.Drawing.Point(494, 214);
            this.FileNumberOfStatementOfContributionsVNumberField.MinDigits = 0;
            this.FileNumberOfStatementOfContributionsVNumberField.Name = "FileNumberOfStatementOfContributionsVNumberField";
            this.FileNumberOfStatementOfContributionsVNumberField.Required = false;
            this.FileNumberOfStatementOfContributionsVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FileNumberOfStatementOfContributionsVNumberField.ShowThousandSeparator = true;
            this.FileNumberOfStatementOfContributionsVNumberField.ShowZero = false;
            this.FileNumberOfStatementOfContributionsVNumberField.Size = new System.Drawing.Size(65, 21);
            this.FileNumberOfStatementOfContributionsVNumberField.TabIndex = 7;
            this.FileNumberOfStatementOfContributionsVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FileNumberOfStatementOfContributionsVNumberField.TextChanged += new System.EventHandler(this.Change);
            // 
            // FileNumberZahlsAdviceVNumberField
            // 
            this.FileNumberZahlsAdviceVNumberField.DecimalPlaces = 0;
            this.FileNumberZahlsAdviceVNumberField.EmptyValueAllowed = false;
            this.FileNumberZahlsAdviceVNumberField.IntegerOnly = true;
            this.FileNumberZahlsAdviceVNumberField.Location = new System.Drawing.Point(180, 237);
            this.FileNumberZahlsAdviceVNumberField.MinDigits = 0;
            this.FileNumberZahlsAdviceVNumberField.Name = "FileNumberZahlsAdviceVNumberField";
            this.FileNumberZahlsAdviceVNumberField.Required = false;
            this.FileNumberZahlsAdviceVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FileNumberZahlsAdviceVNumberField.ShowThousandSeparator = true;
            this.FileNumberZahlsAdviceVNumberField.ShowZero = false;
            this.FileNumberZahlsAdviceVNumberField.Size = new System.Drawing.Size(65, 21);
            this.FileNumberZahlsAdviceVNumberField.TabIndex = 8;
            this.FileNumberZahlsAdviceVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FileNumberZahlsAdviceVNumberField.TextChanged += new System.EventHandler(this.Change);
            // 
            // FileNumberKVdRStatementOfContributionsVNumberField
            // 
            this.FileNumberKVdRStatementOfContributionsVNumberField.DecimalPlaces = 0;
            this.FileNumberKVdRStatementOfContributionsVNumberField.EmptyValueAllowed = false;
            this.FileNumberKVdRStatementOfContributionsVNumberField.IntegerOnly = true;
            this.FileNumberKVdRStatementOfContributionsVNumberField.Location = new System.Drawing.Point(494, 237);
            this.FileNumberKVdRStatementOfContributionsVNumberField.MinDigits = 0;
            this.FileNumberKVdRStatementOfContributionsVNumberField.Name = "FileNumberKVdRStatementOfContributionsVNumberField";
            this.FileNumberKVdRStatementOfContributionsVNumberField.Required = false;
            this.FileNumberKVdRStatementOfContributionsVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FileNumberKVdRStatementOfContributionsVNumberField.ShowThousandSeparator = true;
            this.FileNumberKVdRStatementOfContributionsVNumberField.ShowZero = false;
            this.FileNumberKVdRStatementOfContributionsVNumberField.Size = new System.Drawing.Size(65, 21);
            this.FileNumberKVdRStatementOfContributionsVNumberField.TabIndex = 9;
            this.FileNumberKVdRStatementOfContributionsVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FileNumberKVdRStatementOfContributionsVNumberField.TextChanged += new System.EventHandler(this.Change);
            // 
            // DEUVSenderVComboBox
            // 
            this.DEUVSenderVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.DEUVSenderVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.DEUVSenderVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.DEUVSenderVComboBox.Delimiter = '|';
            this.DEUVSenderVComboBox.DropDownColumns = 1;
            this.DEUVSenderVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DEUVSenderVComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DEUVSenderVComboBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.DEUVSenderVComboBox.ItemHeight = 13;
            this.DEUVSenderVComboBox.ItemIndex = -1;
            this.DEUVSenderVComboBox.LicenseCode = null;
            this.DEUVSenderVComboBox.Location = new System.Drawing.Point(180, 10);
            this.DEUVSenderVComboBox.Name = "DEUVSenderVComboBox";
            this.DEUVSenderVComboBox.OldIndex = 0;
            this.DEUVSenderVComboBox.Required = true;
            this.DEUVSenderVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.DEUVSenderVComboBox.Size = new System.Drawing.Size(379, 21);
            this.DEUVSenderVComboBox.TabIndex = 0;
            this.DEUVSenderVComboBox.VItems = null;
            this.DEUVSenderVComboBox.SelectionChangeCommitted += new System.EventHandler(this.Change);
            // 
            // ContactsTabSheet
            // 
            this.ActionList2.SetAction(this.ContactsTabSheet, null);
            this.ActionList1.SetAction(this.ContactsTabSheet, null);
            this.ContactsTabSheet.Controls.Add(this.VPanel2);
            this.ContactsTabSheet.Controls.Add(this.VPanel1);
            this.ContactsTabSheet.ImageIndex = 3;
            this.ContactsTabSheet.Location = new System.Drawing.Point(4, 22);
            this.ContactsTabSheet.Name = "ContactsTabSheet";
            this.ContactsTabSheet.Size = new System.Drawing.Size(772, 489);
            this.ContactsTabSheet.TabIndex = 1;
            this.ContactsTabSheet.Text = "Kontakte";
            // 
            // VPanel2
            // 
            this.ActionList2.SetAction(this.VPanel2, null);
            this.ActionList1.SetAction(this.VPanel2, null);
            this.VPanel2.Caption = null;
            this.VPanel2.Controls.Add(this.PContactPanel1);
            this.VPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VPanel2.Location = new System.Drawing.Point(0, 121);
            this.VPanel2.Name = "VPanel2";
            this.VPanel2.ShouldTranslate = true;
            this.VPanel2.Size = new System.Drawing.Size(772, 368);
            this.VPanel2.TabIndex = 1;
            this.VPanel2.Text = null;
            // 
            // PContactPanel1
            // 
            this.PContactPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PContactPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PContactPanel1.Left0 = 142;
            this.PContactPanel1.Location = new System.Drawing.Point(0, 0);
            this.PContactPanel1.MinimumSize = new System.Drawing.Size(546, 85);
            this.PContactPanel1.Name = "PContactPanel1";
            this.PContactPanel1.Size = new System.Drawing.Size(772, 368);
            this.PContactPanel1.TabIndex = 0;
            this.PContactPanel1.Width0 = 379;
            // 
            // VPanel1
            // 
            this.ActionList2.SetAction(this.VPanel1, null);
            this.ActionList1.SetAction(this.VPanel1, null);
            this.VPanel1.Caption = null;
            this.VPanel1.Controls.Add(this.TelephoneNumberVLabel);
            this.VPanel1.Controls.Add(this.EMailAddressVLabel);
            this.VPanel1.Controls.Add(this.InternetAddressVLabel);
            this.VPanel1.Controls.Add(this.FaxNumberVLabel);
            this.VPanel1.Controls.Add(this.ContactPersonLabel);
            this.VPanel1.Controls.Add(this.PhoneVEdit);
            this.VPanel1.Controls.Add(this.FaxVEdit);
            this.VPanel1.Controls.Add(this.EMailVEditPanel);
            this.VPanel1.Controls.Add(this.HomepageURLVEditPanel);
            this.VPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.VPanel1.Location = new System.Drawing.Point(0, 0);
            this.VPanel1.Name = "VPanel1";
            this.VPanel1.ShouldTranslate = true;
            this.VPanel1.Size = new System.Drawing.Size(772, 121);
            this.VPanel1.TabIndex = 0;
            this.VPanel1.Text = null;
            // 
            // TelephoneNumberVLabel
            // 
            this.TelephoneNumberVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TelephoneNumberVLabel.AutoTruncate = false;
            this.TelephoneNumberVLabel.BackColor = System.Drawing.Color.Transparent;
            this.TelephoneNumberVLabel.CheckBox = null;
            this.TelephoneNumberVLabel.FocusControl = null;
            this.TelephoneNumberVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TelephoneNumberVLabel.Location = new System.Drawing.Point(134, 11);
            this.TelephoneNumberVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.TelephoneNumberVLabel.Name = "TelephoneNumberVLabel";
            this.TelephoneNumberVLabel.Size = new System.Drawing.Size(43, 13);
            this.TelephoneNumberVLabel.TabIndex = 1;
            this.TelephoneNumberVLabel.Text = "Telefon";
            this.TelephoneNumberVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EMailAddressVLabel
            // 
            this.EMailAddressVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.EMailAddressVLabel.AutoTruncate = false;
            this.EMailAddressVLabel.BackColor = System.Drawing.Color.Transparent;
            this.EMailAddressVLabel.CheckBox = null;
            this.EMailAddressVLabel.FocusControl = null;
            this.EMailAddressVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EMailAddressVLabel.Location = new System.Drawing.Point(142, 34);
            this.EMailAddressVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.EMailAddressVLabel.Name = "EMailAddressVLabel";
            this.EMailAddressVLabel.Size = new System.Drawing.Size(35, 13);
            this.EMailAddressVLabel.TabIndex = 2;
            this.EMailAddressVLabel.Text = "E-Mail";
            this.EMailAddressVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // InternetAddressVLabel
            // 
            this.InternetAddressVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.InternetAddressVLabel.AutoTruncate = false;
            this.InternetAddressVLabel.BackColor = System.Drawing.Color.Transparent;
            this.InternetAddressVLabel.CheckBox = null;
            this.InternetAddressVLabel.FocusControl = null;
            this.InternetAddressVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InternetAddressVLabel.Location = new System.Drawing.Point(119, 57);
            this.InternetAddressVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.InternetAddressVLabel.Name = "InternetAddressVLabel";
            this.InternetAddressVLabel.Size = new System.Drawing.Size(58, 13);
            this.InternetAddressVLabel.TabIndex = 3;
            this.InternetAddressVLabel.Text = "Homepage";
            this.InternetAddressVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FaxNumberVLabel
            // 
            this.FaxNumberVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FaxNumberVLabel.AutoTruncate = false;
            this.FaxNumberVLabel.BackColor = System.Drawing.Color.Transparent;
            this.FaxNumberVLabel.CheckBox = null;
            this.FaxNumberVLabel.FocusControl = null;
            this.FaxNumberVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FaxNumberVLabel.Location = new System.Drawing.Point(387, 11);
            this.FaxNumberVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.FaxNumberVLabel.Name = "FaxNumberVLabel";
            this.FaxNumberVLabel.Size = new System.Drawing.Size(25, 13);
            this.FaxNumberVLabel.TabIndex = 4;
            this.FaxNumberVLabel.Text = "Fax";
            this.FaxNumberVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ContactPersonLabel
            // 
            this.ContactPersonLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ContactPersonLabel.AutoTruncate = false;
            this.ContactPersonLabel.BackColor = System.Drawing.Color.Transparent;
            this.ContactPersonLabel.CheckBox = null;
            this.ContactPersonLabel.FocusControl = null;
            this.ContactPersonLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContactPersonLabel.Location = new System.Drawing.Point(0, 101);
            this.ContactPersonLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ContactPersonLabel.Name = "ContactPersonLabel";
            this.ContactPersonLabel.Size = new System.Drawing.Size(88, 13);
            this.ContactPersonLabel.TabIndex = 5;
            this.ContactPersonLabel.Text = "Ansprechpartner";
            this.ContactPersonLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PhoneVEdit
            // 
            this.PhoneVEdit.Location = new System.Drawing.Point(180, 7);
            this.PhoneVEdit.Name = "PhoneVEdit";
            this.PhoneVEdit.Required = false;
            this.PhoneVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.PhoneVEdit.Size = new System.Drawing.Size(121, 21);
            this.PhoneVEdit.TabIndex = 0;
            this.PhoneVEdit.TextChanged += new System.EventHandler(this.Change);
            // 
            // FaxVEdit
            // 
            this.FaxVEdit.Location = new System.Drawing.Point(415, 7);
            this.FaxVEdit.Name = "FaxVEdit";
            this.FaxVEdit.Required = false;
            this.FaxVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FaxVEdit.Size = new System.Drawing.Size(121, 21);
            this.FaxVEdit.TabIndex = 1;
            this.FaxVEdit.TextChanged += new System.EventHandler(this.Change);
            // 
            // EMailVEditPanel
            // 
            this.EMailVEditPanel.Bitmap = null;
            this.EMailVEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EMailVEditPanel.Location = new System.Drawing.Point(180, 30);
            this.EMailVEditPanel.MaxLength = 32767;
            this.EMailVEditPanel.Name = "EMailVEditPanel";
            this.EMailVEditPanel.Required = false;
            this.EMailVEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.EMailVEditPanel.Size = new System.Drawing.Size(358, 21);
            this.EMailVEditPanel.TabIndex = 2;
            this.EMailVEditPanel.OnButtonClick += new VarCom10.ButtonClickEventHandler(this.EMailVEditPanelButtonClick);
            this.EMailVEditPanel.OnEditChange += new VarCom10.ChangeEventHandler(this.Change);
            // 
            // HomepageURLVEditPanel
            // 
            this.HomepageURLVEditPanel.Bitmap = null;
            this.HomepageURLVEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HomepageURLVEditPanel.Location = new System.Drawing.Point(180, 53);
            this.HomepageURLVEditPanel.MaxLength = 32767;
            this.HomepageURLVEditPanel.Name = "HomepageURLVEditPanel";
            this.HomepageURLVEditPanel.Required = false;
            this.HomepageURLVEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.HomepageURLVEditPanel.Size = new System.Drawing.Size(358, 21);
            this.HomepageURLVEditPanel.TabIndex = 3;
            this.HomepageURLVEditPanel.OnButtonClick += new VarCom10.ButtonClickEventHandler(this.HomepageURLVEditPanelButtonClick);
            this.HomepageURLVEditPanel.OnEditChange += new VarCom10.ChangeEventHandler(this.Change);
            // 
            // NotesTabSheet
            // 
            this.ActionList2.SetAction(this.NotesTabSheet, null);
            this.ActionList1.SetAction(this.NotesTabSheet, null);
            this.NotesTabSheet.Controls.Add(this.PNotePanel1);
            this.NotesTabSheet.ImageIndex = 4;
            this.NotesTabSheet.Location = new System.Drawing.Point(4, 22);
            this.NotesTabSheet.Name = "NotesTabSheet";
            this.NotesTabSheet.Size = new System.Drawing.Size(772, 489);
            this.NotesTabSheet.TabIndex = 2;
            this.NotesTabSheet.Text = "Notizen";
            // 
            // PNotePanel1
            // 
            this.PNotePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNotePanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PNotePanel1.Left0 = 142;
            this.PNotePanel1.Location = new System.Drawing.Point(0, 0);
            this.PNotePanel1.MinimumSize = new System.Drawing.Size(546, 85);
            this.PNotePanel1.Name = "PNotePanel1";
            this.PNotePanel1.Size = new System.Drawing.Size(772, 489);
            this.PNotePanel1.TabIndex = 0;
            this.PNotePanel1.Width0 = 379;
            // 
            // TopVPanel
            // 
            this.ActionList2.SetAction(this.TopVPanel, null);
            this.ActionList1.SetAction(this.TopVPanel, null);
            this.TopVPanel.Caption = null;
            this.TopVPanel.Controls.Add(this.KeyVLabel);
            this.TopVPanel.Controls.Add(this.ValidFromVLabel);
            this.TopVPanel.Controls.Add(this.KeyVEdit);
            this.TopVPanel.Controls.Add(this.DescriptionVEdit);
            this.TopVPanel.Controls.Add(this.ValidFromVDateField);
            this.TopVPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopVPanel.Location = new System.Drawing.Point(0, 0);
            this.TopVPanel.Name = "TopVPanel";
            this.TopVPanel.ShouldTranslate = true;
            this.TopVPanel.Size = new System.Drawing.Size(780, 65);
            this.TopVPanel.TabIndex = 0;
            this.TopVPanel.Text = null;
            // 
            // KeyVLabel
            // 
            this.KeyVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.KeyVLabel.AutoTruncate = false;
            this.KeyVLabel.BackColor = System.Drawing.Color.Transparent;
            this.KeyVLabel.CheckBox = null;
            this.KeyVLabel.FocusControl = null;
            this.KeyVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyVLabel.Location = new System.Drawing.Point(91, 14);
            this.KeyVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.KeyVLabel.Name = "KeyVLabel";
            this.KeyVLabel.Size = new System.Drawing.Size(89, 13);
            this.KeyVLabel.TabIndex = 1;
            this.KeyVLabel.Text = "DEÜV-Empfänger";
            this.KeyVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ValidFromVLabel
            // 
            this.ValidFromVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ValidFromVLabel.AutoTruncate = false;
            this.ValidFromVLabel.BackColor = System.Drawing.Color.Transparent;
            this.ValidFromVLabel.CheckBox = null;
            this.ValidFromVLabel.FocusControl = null;
            this.ValidFromVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ValidFromVLabel.Location = new System.Drawing.Point(132, 37);
            this.ValidFromVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ValidFromVLabel.Name = "ValidFromVLabel";
            this.ValidFromVLabel.Size = new System.Drawing.Size(48, 13);
            this.ValidFromVLabel.TabIndex = 2;
            this.ValidFromVLabel.Text = "gültig ab";
            this.ValidFromVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // KeyVEdit
            // 
            this.KeyVEdit.Enabled = false;
            this.KeyVEdit.Location = new System.Drawing.Point(184, 10);
            this.KeyVEdit.Name = "KeyVEdit";
            this.KeyVEdit.Required = false;
            this.KeyVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.KeyVEdit.Size = new System.Drawing.Size(65, 21);
            this.KeyVEdit.TabIndex = 0;
            // 
            // DescriptionVEdit
            // 
            this.DescriptionVEdit.Enabled = false;
            this.DescriptionVEdit.Location = new System.Drawing.Point(252, 10);
            this.DescriptionVEdit.Name = "DescriptionVEdit";
            this.DescriptionVEdit.Required = false;
            this.DescriptionVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.DescriptionVEdit.Size = new System.Drawing.Size(345, 21);
            this.DescriptionVEdit.TabIndex = 1;
            // 
            // ValidFromVDateField
            // 
            this.ValidFromVDateField.Location = new System.Drawing.Point(184, 33);
            this.ValidFromVDateField.Name = "ValidFromVDateField";
            this.ValidFromVDateField.Required = true;
            this.ValidFromVDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.ValidFromVDateField.Size = new System.Drawing.Size(65, 21);
            this.ValidFromVDateField.TabIndex = 2;
            this.ValidFromVDateField.TextChanged += new System.EventHandler(this.Change);
            this.ValidFromVDateField.Leave += new System.EventHandler(this.ValidFromVDateFieldVOnExit);
            // 
            // VTranslator1
            // 
            this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
            this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VTranslator1.DifferentParent = null;
            this.VTranslator1.Location = new System.Drawing.Point(544, 32);
            this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
            this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
            this.VTranslator1.Module = "PYDEUVRecipient";
            this.VTranslator1.Name = "VTranslator1";
            this.VTranslator1.ParentControl = this;
            this.VTranslator1.Size = new System.Drawing.Size(26, 26);
            this.VTranslator1.TabIndex = 3;
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = null;
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(612, 9);
            this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new System.Drawing.Size(26, 26);
            this.ActionList1.TabIndex = 4;
            this.ActionList1.Visible = false;
            // 
            // ActionList2
            // 
            this.ActionList2.ActionImages = null;
            this.ActionList2.Actions.Add(this.DeleteLogoAction);
            this.ActionList2.Actions.Add(this.SaveLogoAsAction);
            this.ActionList2.Actions.Add(this.LoadLogoAction);
            this.ActionList2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList2.BackgroundImage")));
            this.ActionList2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList2.Location = new System.Drawing.Point(612, 41);
            this.ActionList2.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList2.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList2.Name = "ActionList2";
            this.ActionList2.Size = new System.Drawing.Size(26, 26);
            this.ActionList2.TabIndex = 5;
            this.ActionList2.Visible = false;
            // 
            // DeleteLogoAction
            // 
            this.DeleteLogoAction.Category = "";
            this.DeleteLogoAction.Checked = false;
            this.DeleteLogoAction.ID = "DeleteLogoAction";
            this.DeleteLogoAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.DeleteLogoAction.Text = "Delete";
            this.DeleteLogoAction.ToolTipText = "";
            // 
            // SaveLogoAsAction
            // 
            this.SaveLogoAsAction.Category = "";
            this.SaveLogoAsAction.Checked = false;
            this.SaveLogoAsAction.ID = "SaveLogoAsAction";
            this.SaveLogoAsAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.SaveLogoAsAction.Text = "Save As ...";
            this.SaveLogoAsAction.ToolTipText = "";
            // 
            // LoadLogoAction
            // 
            this.LoadLogoAction.Category = "";
            this.LoadLogoAction.Checked = false;
            this.LoadLogoAction.ID = "LoadLogoAction";
            this.LoadLogoAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.LoadLogoAction.Text = "Load ...";
            this.LoadLogoAction.ToolTipText = "";
            // 
            // FileNumberEUBPVLabel
            // 
            this.FileNumberEUBPVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FileNumberEUBPVLabel.AutoTruncate = false;
            this.FileNumberEUBPVLabel.BackColor = System.Drawing.Color.Transparent;
            this.FileNumberEUBPVLabel.CheckBox = null;
            this.FileNumberEUBPVLabel.FocusControl = null;
            this.FileNumberEUBPVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileNumberEUBPVLabel.Location = new System.Drawing.Point(76, 334);
            this.FileNumberEUBPVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.FileNumberEUBPVLabel.Name = "FileNumberEUBPVLabel";
            this.FileNumberEUBPVLabel.Size = new System.Drawing.Size(100, 13);
            this.FileNumberEUBPVLabel.TabIndex = 30;
            this.FileNumberEUBPVLabel.Text = "Lfd. Datei-Nr. euBP";
            this.FileNumberEUBPVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FileNumberEUBPVNumberField
            // 
            this.FileNumberEUBPVNumberField.DecimalPlaces = 0;
            this.FileNumberEUBPVNumberField.EmptyValueAllowed = false;
            this.FileNumberEUBPVNumberField.IntegerOnly = true;
            this.FileNumberEUBPVNumberField.Location = new System.Drawing.Point(180, 330);
            this.FileNumberEUBPVNumberField.MinDigits = 0;
            this.FileNumberEUBPVNumberField.Name = "FileNumberEUBPVNumberField";
            this.FileNumberEUBPVNumberField.Required = false;
            this.FileNumberEUBPVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FileNumberEUBPVNumberField.ShowThousandSeparator = true;
            this.FileNumberEUBPVNumberField.ShowZero = false;
            this.FileNumberEUBPVNumberField.Size = new System.Drawing.Size(65, 21);
            this.FileNumberEUBPVNumberField.TabIndex = 16;
            this.FileNumberEUBPVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FileNumberEUBPVNumberField.WordWrap = false;
            this.FileNumberEUBPVNumberField.TextChanged += new System.EventHandler(this.Change);
            // 
            // TVDEUVRecipientDetailFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PageControl1);
            this.Controls.Add(this.TopVPanel);
            this.Controls.Add(this.VTranslator1);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.ActionList2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TVDEUVRecipientDetailFrame";
            this.Size = new System.Drawing.Size(780, 580);
            this.PageControl1.ResumeLayout(false);
            this.AllgemeinTabSheet.ResumeLayout(false);
            this.AllgemeinTabSheet.PerformLayout();
            this.ContactsTabSheet.ResumeLayout(false);
            this.VPanel2.ResumeLayout(false);
            this.VPanel1.ResumeLayout(false);
            this.VPanel1.PerformLayout();
            this.NotesTabSheet.ResumeLayout(false);
            this.TopVPanel.ResumeLayout(false);
            this.TopVPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList2)).EndInit();
            this.ResumeLayout(false);

        }

        private void ValidFromVDateFieldVOnExit(object sender, System.EventArgs e) {
            // Leaving the date field refreshes the sender list only when the date actually
            // changed, so a plain focus change does not reload it.
            if (this.mState != null && this.ValidFromVDateField.IsChanged()) {
                this.mState.UpdateDEUVSenderVComboBox();
            }
        }

        #region Clean-up
        /// <summary>
        /// Owned components are released only on an explicit dispose; the finalizer path goes
        /// straight to the base class. The finally block makes sure the base is disposed even if
        /// releasing the components throws.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    this.DisposeComponents();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }

        private void DisposeComponents() {
            if (this.components != null) {
                this.components.Dispose();
            }
        } 
        #endregion
    }
}
