/*
 * Builds the detail frame entirely in code. Small layout helpers place each control, and
 * InitializeComponent assembles the top panel and eight tab pages. WireEvents then connects every
 * control to the state. Plain edits, most combos and some checkboxes only call Change, which
 * enables saving. Controls that need a lookup or a recalculation call their own state method, and
 * every account panel goes through Picker. Each handler reads mState at the moment it fires, so
 * SetState may run before or after construction and may replace the state at any time.
 */
namespace BankAccountsMaintenance
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Burkovsky.Controls;
    using VarCom10;
    using VFrameworkComponents;
    using VNomledgerComponents;

    /// <summary>
    /// The detail page of a bank or cash account: code, type, nominal account and currency above
    /// tab pages for the bank, its address, payments and statements, the reconciliation and
    /// in-circulation accounts, revaluation and charges, agreements and cession. Every handler
    /// passes the user's action to the state, and does nothing until SetState gave it one.
    /// </summary>
    public class TVBankAccountsMaintenanceDetailFrame : ImageListUserControl
    {
        /// <summary>
        /// Read by every handler when it fires; while it is null, user actions on the frame have no
        /// effect on any state.
        /// </summary>
        protected BankAccountsMaintenanceDetailState mState;
        /// <summary>
        /// Owns the action list and the two object-details components; Dispose releases it.
        /// </summary>
        private IContainer components;

        public TVPanel TopPanel;
        public TVEdit CodeEdit;
        public TVEdit ShortNameEdit;
        public TVComboBox AccountTypeComboBox;
        public TVComboBox CurrencyComboBox;
        public TVCheckBox DiverseCheckBox;
        public TVEditPanel NCodeOfBankAccountEdit;
        public TVPanel NCodeOfBankAccountStaticText;
        public TVPageControl PageControl1;

        public TabPage BankAccountTabSheet;
        public TVComboBox BankCountryComboBox;
        public TVLabel BankCodeNumberLabel;
        public TVBankInstitutionEdit BankCodeNumberField1;
        public TVBankInstitutionEdit SwiftVEdit;
        public TVEdit BankNameEdit;
        public TVLabel AccountNumberLabel;
        public TVEdit AccountNumberEdit;
        public TVLabel IbanLabel;
        public TVEdit IbanEdit;
        public TVLabel PCCodeLabel;
        public TVEdit PCCodeEdit;
        public TVLabel OCRALabel;
        public TVCheckBox OCRACheckBox;
        public TVLabel ChequeTypeLabel;
        public TVComboBox ChequeTypeComboBox;
        public TVNumberField ChequeNumberVNumberField;
        public TVComboBox ChequeXMLFileComboBox;
        public TVComboBox BillOfExchangeFormComboBox;
        public TVComboBox MaturityComboBox;
        public TVComboBox ReceiptsDocumentTypeComboBox;
        public TVComboBox PaymentsDocumentTypeComboBox;
        public TVLabel ChargesIbanLabel;
        public TVEdit ChargesIbanEdit;
        public TVLabel ChargesAccountNumberLabel;
        public TVEdit ChargesAccountNumberEdit;
        public TVLabel ChargesBankSortingCodeLabel;
        public TVBankInstitutionEdit ChargesBankSortingCodeEdit;
        public TVLabel ChargesCurrencyLabel;
        public TVComboBox ChargesCurrencyComboBox;
        public TVPanel AWVPanel;
        public TVEdit AWVNumberEdit;

        public TabPage BankAddressTabSheet;
        public TVComboBox LanguageComboBox;
        public TVEdit StreetEdit;
        public TVEdit ZipCodeEdit;
        public TVEdit CityEdit;
        public TVComboBox CountryComboBox;
        public TVEdit TelephoneEdit;
        public TVEditPanel EMailEditPanel;

        public TabPage PaymentsTabSheet;
        public TVComboBox PaymentExportFormatsComboBox;
        public TVEditPanel ExportPathEditPanel;
        public TVCheckBox GenerateSEPACheckBox;
        public TVCheckBox SepaExpressDirectDebitCheckBox;
        public TVComboBox SequenceNoDirectDebitFileComboBox;
        public TVComboBox BankStatementTransferFormatVComboBox;
        public TVComboBox AsciiTransferFormatVComboBox;
        public TVEditPanel TransferFileNamePanel;
        public TVEditPanel BackupDirEditPanel;
        public TVComboBox TransactionDateVComboBox;

        public TabPage OtherNCodesTabSheet;
        public TVEditPanel BankChargesEdit;
        public TVPanel BankChargesStaticText;
        public TVEditPanel InterestOnLongTermLoansEdit;
        public TVPanel InterestOnLongTermLoansStaticText;
        public TVEditPanel InterestOnOverdrawEdit;
        public TVPanel InterestOnOverdrawStaticText;
        public TVEditPanel InterestGainEdit;
        public TVPanel InterestGainStaticText;
        public TVEditPanel InterestLossEdit;
        public TVPanel InterestLossStaticText;

        public TabPage TabSheetInCirculation;
        public TVEditPanel ReceiptInCirculationEdit;
        public TVPanel ReceiptInCirculationStaticText;
        public TVEditPanel PaymentInCirculationEdit;
        public TVPanel PaymentInCirculationStaticText;
        public TVEditPanel ForeignPaymentEdit;
        public TVPanel ForeignPaymentStaticText;
        public TVEditPanel ChequePaymentVEditPanel;
        public TVPanel ChequePaymentPanel;
        public TVEditPanel ChequeReceiptVEditPanel;
        public TVPanel ChequeReceiptPanel;
        public TVEditPanel BillOfExchangePaymentVEditPanel;
        public TVPanel BillOfExchangePaymentPanel;
        public TVEditPanel BillOfExchangeReceiptVEditPanel;
        public TVPanel BillOfExchangeReceiptPanel;
        public TVEditPanel BSIPostingsWithoutMatchVEditPanel;
        public TVPanel BSIPostingsWithoutMatchPanel;
        public TVEditPanel BSIPostingsVEditPanel;
        public TVPanel BSIPostingsPanel;
        public TVEditPanel AdvicePostingVEditPanel;
        public TVPanel AdvicePostingPanel;

        public TabPage ChargesTabSheet;
        public TVEditPanel RevaluationGainEdit;
        public TVPanel RevaluationGainStaticText;
        public TVEditPanel RevaluationLossEdit;
        public TVPanel RevaluationLossStaticText;
        public VStateGrid ChargesGrid;
        public Button AddChargeButton;
        public Button RemoveChargeButton;

        public TabPage AgreementsTabSheet;
        public VStateGrid AgreementsGrid;
        public Button AddAgreementButton;
        public Button RemoveAgreementButton;
        public VStateGrid ForwardContractsGrid;
        public Button AddContractButton;
        public Button RemoveContractButton;

        public TabPage CessionTabSheet;
        public TVEdit CessionEdit;

        public TVTranslator Translator;
        public TTntActionList ActionList1;
        public TTntAction AddChargeAction;
        public TTntAction RemoveChargeAction;
        public TTntAction AddAgreementAction;
        public TTntAction RemoveAgreementAction;
        public TTntAction AddContractAction;
        public TTntAction RemoveContractAction;
        public OpenFileDialog OpenDialog1;
        public TVObjectDetails ChartOfAccountsObjectDetails;
        public TVObjectDetails ShowNLInformationObjectDetails;

        public TVBankAccountsMaintenanceDetailFrame()
        {
            // Stays false only if InitializeComponent throws, in which case the finally block
            // disposes the partly built control before the exception leaves the constructor.
            bool done = false;
            try
            {
                InitializeComponent();
                done = true;
            }
            finally
            {
                if (!done)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Null detaches the frame from its state.
        /// </summary>
        public void SetState(BankAccountsMaintenanceDetailState state)
        {
            mState = state;
        }

        #region Layout
        /// <summary>
        /// Places the field at (x, y) with the given width and, unless label is null, adds a 150x21
        /// right-aligned label ending 4 pixels left of it. For example, with x = 160 the label
        /// spans 6 to 156. Null is passed when the control shows its own text or when a separately
        /// kept label was made with Label. Returns the same field, so the caller can create, place
        /// and store it in one expression.
        /// </summary>
        private static T Field<T>(Control parent, string label, T field, int x, int y, int width) where T : Control
        {
            if (label != null)
            {
                parent.Controls.Add(new TVLabel { Text = label, TextAlign = ContentAlignment.MiddleRight, Location = new Point(x - 154, y), Size = new Size(150, 21) });
            }
            field.Location = new Point(x, y);
            field.Width = width;
            parent.Controls.Add(field);
            return field;
        }

        /// <summary>
        /// Uses the same geometry as the label Field makes, but returns it so the frame can keep
        /// the label in a field of its own.
        /// </summary>
        private static TVLabel Label(Control parent, string text, int x, int y)
        {
            TVLabel label = new TVLabel { Text = text, TextAlign = ContentAlignment.MiddleRight, Location = new Point(x - 154, y), Size = new Size(150, 21) };
            parent.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// DropDownList limits the user to the listed entries, with no free text.
        /// </summary>
        private static TVComboBox Combo() => new TVComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        /// <summary>
        /// An unlabeled, 21-pixel-high, 300-pixel-wide panel, placed at x = 320 to the right of a
        /// 110-wide account panel at x = 200.
        /// </summary>
        private static TVPanel StaticText(Control parent, int x, int y) => Field(parent, null, new TVPanel { Height = 21 }, x, y, 300);

        /// <summary>
        /// AutoScroll lets a page scroll when its controls reach below the visible area; for
        /// example, the bank page extends down to the AWV panel at y = 330.
        /// </summary>
        private static TabPage Page(string name, string text) => new TabPage { Name = name, Text = text, AutoScroll = true };

        private static Button Button(Control parent, string text, int x, int y)
        {
            Button button = new Button { Text = text, Location = new Point(x, y), AutoSize = true };
            parent.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Adds one edit column per header, in the given order, so column 0 is always the first
        /// header. ChargeAccount relies on this to read the code from column 0.
        /// </summary>
        private static VStateGrid Grid(Control parent, int y, int height, params string[] headers)
        {
            VStateGrid grid = new VStateGrid { Location = new Point(8, y), Size = new Size(720, height), RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            foreach (string header in headers)
            {
                grid.Columns.Add(new VDataGridEditColumn { HeaderText = header });
            }
            parent.Controls.Add(grid);
            return grid;
        }

        /// <summary>
        /// Registers the action in ActionList1, so ActionList1 must already exist when this is
        /// called. InitializeComponent creates it just before the six Action calls.
        /// </summary>
        private TTntAction Action(string id, string text, EventHandler execute)
        {
            TTntAction action = new TTntAction { ID = id, Text = text };
            action.Execute += execute;
            ActionList1.Actions.Add(action);
            return action;
        }
        #endregion

        /// <summary>
        /// The order of steps matters. ActionList1 exists before any Action call, and buttons exist
        /// before SetAction binds them to their actions. WireEvents runs only after every control
        /// it subscribes to has been created. PageControl1 is added before TopPanel because docking
        /// is processed from the end of the Controls collection. That way the top panel takes its
        /// 92 pixels first and the page control fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TVBankAccountsMaintenanceDetailFrame));
            SuspendLayout();

            TopPanel = new TVPanel { Name = "TopPanel", Dock = DockStyle.Top, Height = 92 };
            CodeEdit = Field(TopPanel, "Code", new TVEdit { Required = true }, 130, 8, 80);
            ShortNameEdit = Field(TopPanel, "Kurzbezeichnung", new TVEdit(), 400, 8, 220);
            AccountTypeComboBox = Field(TopPanel, "Kontoart", Combo(), 130, 34, 120);
            CurrencyComboBox = Field(TopPanel, "Währung", Combo(), 400, 34, 80);
            DiverseCheckBox = Field(TopPanel, null, new TVCheckBox { Text = "Diverse" }, 490, 34, 90);
            NCodeOfBankAccountEdit = Field(TopPanel, "Sachkonto", new TVEditPanel { Required = true }, 130, 60, 110);
            NCodeOfBankAccountStaticText = StaticText(TopPanel, 250, 60);

            BankAccountTabSheet = Page("BankAccountTabSheet", "Bank");
            BankCountryComboBox = Field(BankAccountTabSheet, "Bankland", Combo(), 160, 10, 200);
            BankCodeNumberLabel = Label(BankAccountTabSheet, "Bankleitzahl", 160, 36);
            BankCodeNumberField1 = Field(BankAccountTabSheet, null, new TVBankInstitutionEdit(), 160, 36, 110);
            SwiftVEdit = Field(BankAccountTabSheet, "SWIFT / BIC", new TVBankInstitutionEdit { SearchByBic = true }, 480, 36, 120);
            BankNameEdit = Field(BankAccountTabSheet, "Bankname", new TVEdit(), 160, 62, 440);
            AccountNumberLabel = Label(BankAccountTabSheet, "Kontonummer", 160, 88);
            AccountNumberEdit = Field(BankAccountTabSheet, null, new TVEdit(), 160, 88, 160);
            IbanLabel = Label(BankAccountTabSheet, "IBAN", 480, 88);
            IbanEdit = Field(BankAccountTabSheet, null, new TVEdit(), 480, 88, 220);
            PCCodeLabel = Label(BankAccountTabSheet, "PC-Konto", 160, 114);
            PCCodeEdit = Field(BankAccountTabSheet, null, new TVEdit(), 160, 114, 110);
            OCRALabel = Label(BankAccountTabSheet, "OCRA", 160, 140);
            OCRACheckBox = Field(BankAccountTabSheet, null, new TVCheckBox(), 160, 140, 30);
            ChequeTypeLabel = Label(BankAccountTabSheet, "Scheckart", 480, 140);
            ChequeTypeComboBox = Field(BankAccountTabSheet, null, Combo(), 480, 140, 160);
            ChequeNumberVNumberField = Field(BankAccountTabSheet, "Schecknummer", new TVNumberField { IntegerOnly = true, TextAlign = HorizontalAlignment.Right }, 160, 166, 80);
            ChequeXMLFileComboBox = Field(BankAccountTabSheet, "Scheck-Layout", Combo(), 160, 192, 250);
            BillOfExchangeFormComboBox = Field(BankAccountTabSheet, "Wechsel-Layout", Combo(), 160, 218, 250);
            MaturityComboBox = Field(BankAccountTabSheet, "Fälligkeit", Combo(), 560, 218, 140);
            ReceiptsDocumentTypeComboBox = Field(BankAccountTabSheet, "Belegart Eingänge", Combo(), 160, 244, 200);
            PaymentsDocumentTypeComboBox = Field(BankAccountTabSheet, "Belegart Ausgänge", Combo(), 520, 244, 180);
            ChargesIbanLabel = Label(BankAccountTabSheet, "IBAN Spesenkonto", 160, 276);
            ChargesIbanEdit = Field(BankAccountTabSheet, null, new TVEdit(), 160, 276, 220);
            ChargesAccountNumberLabel = Label(BankAccountTabSheet, "Konto Spesenkonto", 540, 276);
            ChargesAccountNumberEdit = Field(BankAccountTabSheet, null, new TVEdit(), 540, 276, 160);
            ChargesBankSortingCodeLabel = Label(BankAccountTabSheet, "BLZ Spesenkonto", 160, 302);
            ChargesBankSortingCodeEdit = Field(BankAccountTabSheet, null, new TVBankInstitutionEdit(), 160, 302, 110);
            ChargesCurrencyLabel = Label(BankAccountTabSheet, "Währung Spesenkonto", 540, 302);
            ChargesCurrencyComboBox = Field(BankAccountTabSheet, null, Combo(), 540, 302, 80);
            AWVPanel = Field(BankAccountTabSheet, null, new TVPanel { Name = "AWVPanel", Height = 26 }, 0, 330, 400);
            AWVNumberEdit = Field(AWVPanel, "AWV-Nummer", new TVEdit(), 160, 2, 160);

            BankAddressTabSheet = Page("BankAddressTabSheet", "Anschrift");
            LanguageComboBox = Field(BankAddressTabSheet, "Sprache", Combo(), 160, 10, 160);
            StreetEdit = Field(BankAddressTabSheet, "Straße", new TVEdit(), 160, 36, 300);
            ZipCodeEdit = Field(BankAddressTabSheet, "PLZ / Ort", new TVEdit(), 160, 62, 60);
            CityEdit = Field(BankAddressTabSheet, null, new TVEdit(), 226, 62, 234);
            CountryComboBox = Field(BankAddressTabSheet, "Land", Combo(), 160, 88, 200);
            TelephoneEdit = Field(BankAddressTabSheet, "Telefon", new TVEdit(), 160, 114, 200);
            EMailEditPanel = Field(BankAddressTabSheet, "E-Mail", new TVEditPanel(), 160, 140, 300);

            PaymentsTabSheet = Page("PaymentsTabSheet", "Zahlungsverkehr");
            PaymentExportFormatsComboBox = Field(PaymentsTabSheet, "Zahlungsformat", Combo(), 200, 10, 250);
            ExportPathEditPanel = Field(PaymentsTabSheet, "Exportpfad", new TVEditPanel(), 200, 36, 400);
            GenerateSEPACheckBox = Field(PaymentsTabSheet, null, new TVCheckBox { Text = "SEPA-Daten erzeugen" }, 200, 62, 200);
            SepaExpressDirectDebitCheckBox = Field(PaymentsTabSheet, null, new TVCheckBox { Text = "SEPA-Eillastschrift" }, 420, 62, 200);
            SequenceNoDirectDebitFileComboBox = Field(PaymentsTabSheet, "Nummernkreis Lastschriftdatei", Combo(), 200, 88, 250);
            BankStatementTransferFormatVComboBox = Field(PaymentsTabSheet, "Kontoauszugsimport", Combo(), 200, 130, 160);
            AsciiTransferFormatVComboBox = Field(PaymentsTabSheet, "ASCII-Format", Combo(), 200, 156, 250);
            TransferFileNamePanel = Field(PaymentsTabSheet, "Importdatei", new TVEditPanel(), 200, 182, 400);
            BackupDirEditPanel = Field(PaymentsTabSheet, "Sicherungsverzeichnis", new TVEditPanel(), 200, 208, 400);
            TransactionDateVComboBox = Field(PaymentsTabSheet, "Transaktionsdatum", Combo(), 200, 234, 160);

            OtherNCodesTabSheet = Page("OtherNCodesTabSheet", "Weitere N-Codes");
            BankChargesEdit = Field(OtherNCodesTabSheet, "Bankspesen", new TVEditPanel(), 200, 10, 110);
            BankChargesStaticText = StaticText(OtherNCodesTabSheet, 320, 10);
            InterestOnLongTermLoansEdit = Field(OtherNCodesTabSheet, "Zinsen langfr. Darlehen", new TVEditPanel(), 200, 36, 110);
            InterestOnLongTermLoansStaticText = StaticText(OtherNCodesTabSheet, 320, 36);
            InterestOnOverdrawEdit = Field(OtherNCodesTabSheet, "Überziehungszinsen", new TVEditPanel(), 200, 62, 110);
            InterestOnOverdrawStaticText = StaticText(OtherNCodesTabSheet, 320, 62);
            InterestGainEdit = Field(OtherNCodesTabSheet, "Zinsertrag", new TVEditPanel(), 200, 88, 110);
            InterestGainStaticText = StaticText(OtherNCodesTabSheet, 320, 88);
            InterestLossEdit = Field(OtherNCodesTabSheet, "Zinsaufwand", new TVEditPanel(), 200, 114, 110);
            InterestLossStaticText = StaticText(OtherNCodesTabSheet, 320, 114);

            TabSheetInCirculation = Page("TabSheetInCirculation", "Im Umlauf");
            ReceiptInCirculationEdit = Field(TabSheetInCirculation, "Eingänge im Umlauf", new TVEditPanel(), 200, 10, 110);
            ReceiptInCirculationStaticText = StaticText(TabSheetInCirculation, 320, 10);
            PaymentInCirculationEdit = Field(TabSheetInCirculation, "Ausgänge im Umlauf", new TVEditPanel(), 200, 36, 110);
            PaymentInCirculationStaticText = StaticText(TabSheetInCirculation, 320, 36);
            ForeignPaymentEdit = Field(TabSheetInCirculation, "Auslandszahlungen", new TVEditPanel(), 200, 62, 110);
            ForeignPaymentStaticText = StaticText(TabSheetInCirculation, 320, 62);
            ChequePaymentVEditPanel = Field(TabSheetInCirculation, "Scheckausgänge", new TVEditPanel(), 200, 88, 110);
            ChequePaymentPanel = StaticText(TabSheetInCirculation, 320, 88);
            ChequeReceiptVEditPanel = Field(TabSheetInCirculation, "Scheckeingänge", new TVEditPanel(), 200, 114, 110);
            ChequeReceiptPanel = StaticText(TabSheetInCirculation, 320, 114);
            BillOfExchangePaymentVEditPanel = Field(TabSheetInCirculation, "Wechselausgänge", new TVEditPanel(), 200, 140, 110);
            BillOfExchangePaymentPanel = StaticText(TabSheetInCirculation, 320, 140);
            BillOfExchangeReceiptVEditPanel = Field(TabSheetInCirculation, "Wechseleingänge", new TVEditPanel(), 200, 166, 110);
            BillOfExchangeReceiptPanel = StaticText(TabSheetInCirculation, 320, 166);
            BSIPostingsWithoutMatchVEditPanel = Field(TabSheetInCirculation, "KAI ohne Zuordnung", new TVEditPanel(), 200, 192, 110);
            BSIPostingsWithoutMatchPanel = StaticText(TabSheetInCirculation, 320, 192);
            BSIPostingsVEditPanel = Field(TabSheetInCirculation, "KAI-Buchungen", new TVEditPanel(), 200, 218, 110);
            BSIPostingsPanel = StaticText(TabSheetInCirculation, 320, 218);
            AdvicePostingVEditPanel = Field(TabSheetInCirculation, "Avisbuchungen", new TVEditPanel(), 200, 244, 110);
            AdvicePostingPanel = StaticText(TabSheetInCirculation, 320, 244);

            ActionList1 = new TTntActionList(components) { Name = "ActionList1" };
            ActionList1.BackgroundImage = (Image)resources.GetObject("ActionList1.BackgroundImage");
            AddChargeAction = Action("AddChargeAction", "Spesenkonto hinzufügen", (sender, e) => mState?.AddCharge());
            RemoveChargeAction = Action("RemoveChargeAction", "Spesenkonto entfernen", (sender, e) => mState?.RemoveCharge());
            AddAgreementAction = Action("AddAgreementAction", "Vereinbarung hinzufügen", (sender, e) => mState?.AddAgreement());
            RemoveAgreementAction = Action("RemoveAgreementAction", "Vereinbarung entfernen", (sender, e) => mState?.RemoveAgreement());
            AddContractAction = Action("AddContractAction", "Termingeschäft hinzufügen", (sender, e) => mState?.AddForwardContract());
            RemoveContractAction = Action("RemoveContractAction", "Termingeschäft entfernen", (sender, e) => mState?.RemoveForwardContract());

            ChargesTabSheet = Page("ChargesTabSheet", "Bewertung / Spesen");
            RevaluationGainEdit = Field(ChargesTabSheet, "Kursgewinn", new TVEditPanel(), 200, 10, 110);
            RevaluationGainStaticText = StaticText(ChargesTabSheet, 320, 10);
            RevaluationLossEdit = Field(ChargesTabSheet, "Kursverlust", new TVEditPanel(), 200, 36, 110);
            RevaluationLossStaticText = StaticText(ChargesTabSheet, 320, 36);
            ChargesGrid = Grid(ChargesTabSheet, 72, 150, "N-Code", "Bezeichnung");
            AddChargeButton = Button(ChargesTabSheet, "Hinzufügen", 8, 228);
            RemoveChargeButton = Button(ChargesTabSheet, "Entfernen", 110, 228);

            AgreementsTabSheet = Page("AgreementsTabSheet", "Vereinbarungen");
            AgreementsGrid = Grid(AgreementsTabSheet, 8, 120, "Datum", "Spesen", "Konzern", "Hauptkonto", "Sonstiges");
            AddAgreementButton = Button(AgreementsTabSheet, "Hinzufügen", 8, 132);
            RemoveAgreementButton = Button(AgreementsTabSheet, "Entfernen", 110, 132);
            ForwardContractsGrid = Grid(AgreementsTabSheet, 168, 120, "Datum", "Kontraktnummer", "Kontraktbetrag", "Erstbetrag", "Währung", "Fälligkeit", "Bemerkung");
            AddContractButton = Button(AgreementsTabSheet, "Hinzufügen", 8, 292);
            RemoveContractButton = Button(AgreementsTabSheet, "Entfernen", 110, 292);

            CessionTabSheet = Page("CessionTabSheet", "Zession");
            CessionEdit = Field(CessionTabSheet, "Zession", new TVEdit { Multiline = true, Height = 80 }, 160, 10, 400);

            PageControl1 = new TVPageControl { Name = "PageControl1", Dock = DockStyle.Fill };
            PageControl1.TabPages.AddRange(new[] { BankAccountTabSheet, BankAddressTabSheet, PaymentsTabSheet, OtherNCodesTabSheet, TabSheetInCirculation, ChargesTabSheet, AgreementsTabSheet, CessionTabSheet });

            Translator = new TVTranslator { Name = "Translator", Module = "BankAccountsMaintenance", ParentControl = this };
            Translator.BackgroundImage = (Image)resources.GetObject("Translator.BackgroundImage");
            OpenDialog1 = new OpenFileDialog();
            ChartOfAccountsObjectDetails = new TVObjectDetails(components);
            ShowNLInformationObjectDetails = new TVObjectDetails(components);

            ActionList1.SetAction(AddChargeButton, AddChargeAction);
            ActionList1.SetAction(RemoveChargeButton, RemoveChargeAction);
            ActionList1.SetAction(AddAgreementButton, AddAgreementAction);
            ActionList1.SetAction(RemoveAgreementButton, RemoveAgreementAction);
            ActionList1.SetAction(AddContractButton, AddContractAction);
            ActionList1.SetAction(RemoveContractButton, RemoveContractAction);
            WireEvents();

            Controls.Add(PageControl1);
            Controls.Add(TopPanel);
            Controls.Add(Translator);
            Controls.Add(ActionList1);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "TVBankAccountsMaintenanceDetailFrame";
            Size = new Size(760, 520);
            ResumeLayout(false);
        }

        #region Event handlers
        /// <summary>
        /// Every plain edit ends here; it only enables saving, with no validation of the new value.
        /// </summary>
        private void Change(object sender)
        {
            mState?.EnableSave();
        }

        /// <summary>
        /// EventHandler-shaped overload, so edits, combos and grids can subscribe to it directly.
        /// </summary>
        private void Change(object sender, EventArgs e)
        {
            Change(sender);
        }

        /// <summary>
        /// An account field searches its account when the user leaves it after typing, and with
        /// its button.
        /// </summary>
        private void Picker(TVEditPanel panel, Action<BankAccountsMaintenanceDetailState, bool> search)
        {
            // Leaving the panel searches only if its text changed, with forced = false, so tabbing
            // through an untouched field never starts a search.
            panel.OnPanelExit += sender =>
            {
                if (mState != null && panel.IsChanged())
                {
                    search(mState, false);
                }
            };
            // The button always searches with forced = true, even when the text is unchanged.
            panel.OnButtonClick += sender =>
            {
                if (mState != null)
                {
                    search(mState, true);
                }
            };
            // Typing into an account panel also enables saving, separately from the search that
            // follows on exit.
            panel.OnEditChange += Change;
        }

        private void WireEvents()
        {
            // The array is typed TVEdit, so every member, including the number field and the
            // bank-institution edit, is subscribed through the TVEdit UserChangedText event.
            foreach (TVEdit edit in new[] { CodeEdit, ShortNameEdit, BankNameEdit, AccountNumberEdit, IbanEdit, PCCodeEdit, ChequeNumberVNumberField, ChargesIbanEdit, ChargesAccountNumberEdit, ChargesBankSortingCodeEdit, AWVNumberEdit, StreetEdit, ZipCodeEdit, CityEdit, TelephoneEdit, CessionEdit })
            {
                edit.UserChangedText += Change;
            }
            // These panels have no search; their buttons are wired further down, and here only
            // typing enables saving.
            foreach (TVEditPanel panel in new[] { EMailEditPanel, ExportPathEditPanel, TransferFileNamePanel, BackupDirEditPanel })
            {
                panel.OnEditChange += Change;
            }
            // AccountType, BankCountry, PaymentExportFormats and BankStatementTransferFormat are
            // left out of this list; they are handled below by their own state methods instead.
            foreach (TVComboBox combo in new[] { CurrencyComboBox, ChequeTypeComboBox, ChequeXMLFileComboBox, BillOfExchangeFormComboBox, MaturityComboBox, ReceiptsDocumentTypeComboBox, PaymentsDocumentTypeComboBox, ChargesCurrencyComboBox, LanguageComboBox, CountryComboBox, SequenceNoDirectDebitFileComboBox, AsciiTransferFormatVComboBox, TransactionDateVComboBox })
            {
                combo.SelectedIndexChanged += Change;
            }
            // Only the express direct debit checkbox is wired to Change alone; the other
            // checkboxes also call a state method.
            SepaExpressDirectDebitCheckBox.Click += Change;

            // These four combos call only their state method and do not call Change here.
            AccountTypeComboBox.SelectedIndexChanged += (sender, e) => mState?.AccountTypeComboBoxChange();
            BankCountryComboBox.SelectedIndexChanged += (sender, e) => mState?.BankCountryComboBoxChange();
            PaymentExportFormatsComboBox.SelectedIndexChanged += (sender, e) => mState?.SetPaymentExportFormat();
            BankStatementTransferFormatVComboBox.SelectedIndexChanged += (sender, e) => mState?.BankStatementTransferFormatVComboBoxChange();
            // The state reacts to the click first, and only then is saving enabled.
            DiverseCheckBox.Click += (sender, e) =>
            {
                mState?.DiverseCheckBoxClick();
                Change(sender);
            };
            GenerateSEPACheckBox.Click += (sender, e) =>
            {
                mState?.GenerateSEPADataChanged();
                Change(sender);
            };
            // Calls only the state; Change is not called here.
            OCRACheckBox.Click += (sender, e) => mState?.OCRACheckBoxClick();
            // The bank code and SWIFT edits report changes through BoChange rather than
            // UserChangedText, and each goes to its own state method.
            BankCodeNumberField1.BoChange += (sender, e) => mState?.BankCodeNumberField1BoChange();
            SwiftVEdit.BoChange += (sender, e) => mState?.SwiftCodeField1BoChange();
            // A null state makes ?. skip the call, so the button does nothing until SetState has
            // run.
            ExportPathEditPanel.OnButtonClick += sender => mState?.SetPaymentExportPath();
            TransferFileNamePanel.OnButtonClick += sender => mState?.TransferFileNamePanelButtonClick();
            BackupDirEditPanel.OnButtonClick += sender => mState?.BackupDirEditPanelButtonClick();
            // Passes the panel's current text at click time, including text typed but not yet
            // searched.
            EMailEditPanel.OnButtonClick += sender => mState?.DisplayEmailInBrowser(EMailEditPanel.Text);

            // For the nominal account, the search runs first and the shown name is refreshed
            // afterwards, so the name reflects the account the search settled on.
            Picker(NCodeOfBankAccountEdit, (state, forced) =>
            {
                state.GetBankOrCashAccount(forced);
                state.ShowNominalAccountName();
            });
            // The remaining pickers each pass the forced flag straight to their own account
            // search.
            Picker(BankChargesEdit, (state, forced) => state.GetBankChargesAccount(forced));
            Picker(InterestOnLongTermLoansEdit, (state, forced) => state.GetInterestOnLongTermLoansAccount(forced));
            Picker(InterestOnOverdrawEdit, (state, forced) => state.GetInterestOnOverdrawAccount(forced));
            Picker(InterestGainEdit, (state, forced) => state.GetInterestGainAccount(forced));
            Picker(InterestLossEdit, (state, forced) => state.GetInterestLossAccount(forced));
            Picker(ReceiptInCirculationEdit, (state, forced) => state.GetReceiptInCirculationAccount(forced));
            Picker(PaymentInCirculationEdit, (state, forced) => state.GetPaymentInCirculationAccount(forced));
            Picker(ForeignPaymentEdit, (state, forced) => state.GetForeignPaymentAccount(forced));
            Picker(ChequePaymentVEditPanel, (state, forced) => state.GetChequePayment(forced));
            Picker(ChequeReceiptVEditPanel, (state, forced) => state.GetChequeReceipt(forced));
            Picker(BillOfExchangePaymentVEditPanel, (state, forced) => state.GetBillOfExchangePayment(forced));
            Picker(BillOfExchangeReceiptVEditPanel, (state, forced) => state.GetBillOfExchangeReceipt(forced));
            Picker(BSIPostingsWithoutMatchVEditPanel, (state, forced) => state.GetBSIPostingsWithoutMatch(forced));
            Picker(BSIPostingsVEditPanel, (state, forced) => state.GetBSIPostings(forced));
            Picker(AdvicePostingVEditPanel, (state, forced) => state.GetAdvicePosting(forced));
            Picker(RevaluationGainEdit, (state, forced) => state.GetRevaluationGainAccount(forced));
            Picker(RevaluationLossEdit, (state, forced) => state.GetRevaluationLossAccount(forced));

            // With no state, no cell is editable. The charges grid passes (col, row), while the
            // agreements and forward-contracts grids below pass (row, col) to their state methods.
            ChargesGrid.IsCellEditable = (col, row) => mState != null && mState.CanEditCol(col, row);
            // Finishing an edit searches without forcing; a double-click searches with showForced
            // = true.
            ChargesGrid.CellEndEdit += (sender, e) => ChargeAccount(e.RowIndex, false);
            ChargesGrid.CellDoubleClick += (sender, e) => ChargeAccount(e.RowIndex, true);
            AgreementsGrid.IsCellEditable = (col, row) => mState != null && mState.CanEditAgreement(row, col);
            // When mState is null, ?. skips the call, so format and decimalPlaces keep the values
            // the grid passed in.
            AgreementsGrid.GetFormat = (int col, int row, ref VFormatType format, ref int decimalPlaces) => mState?.AgreementsGridGetFormat(col, row, ref format, ref decimalPlaces);
            // Agreement and forward-contract edits only enable saving; their cells are not
            // searched.
            AgreementsGrid.CellEndEdit += Change;
            ForwardContractsGrid.IsCellEditable = (col, row) => mState != null && mState.CanEditForwardContract(row, col);
            ForwardContractsGrid.GetFormat = (int col, int row, ref VFormatType format, ref int decimalPlaces) => mState?.ForwardContractsGridGetFormat(col, row, ref format, ref decimalPlaces);
            // Returns null when no state is set.
            ForwardContractsGrid.GetFormatter = (col, row) => mState?.ForwardContractsGridGetFormatter(col, row);
            ForwardContractsGrid.CellEndEdit += Change;
        }

        /// <summary>
        /// Searches the account of a charges row by the code typed into it (or with the dialog).
        /// </summary>
        private void ChargeAccount(int row, bool showForced)
        {
            // A row index below zero comes from a header row, for example a double-click on the
            // column header, and has no account to search.
            if (mState == null || row < 0)
            {
                return;
            }
            // Column 0 is the code column; a null or non-string value becomes an empty string, so
            // the search always receives a string.
            string text = ChargesGrid[0, row].Value as string ?? "";
            bool valid = false;
            mState.GetOtherChargesAccount(row, ref text, ref valid, showForced, true);
        }
        #endregion

        /// <summary>
        /// When disposing, the components container goes first, then the base control always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
