/*
 * Links the recipient detail frame to one recipient object taken from the data source. Initialize
 * binds the frame and loads the selected recipient, and FillData then copies its root and history
 * parts into working copies and onto the controls. RetrieveData does the reverse when mChanged is
 * set, writes the copies back and hands the valid-from date to the controller. The health fund
 * search and the fund type list come from the controller, and mOidHealthFund carries the chosen
 * fund from the search to RetrieveData. The note and contact list states must be set before
 * Initialize, because FillData and RetrieveData call into both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using PComponents;
using PersonnelCompassignmentWrapper;
using PersonnelGui;
using PersonnelGlobalWrapper;
using PersonnelStringLists;
using PersonnelWrapper;
using PForms;
using VarCom10;

namespace VDEUVRecipient
{
    /// <summary>
    /// A state is the 'glue' between a FormView ('Controller') and a Wrapper ('Backend-Connection').
    /// To closer understand responsibilites of a state look at 'formsanddocuments.html'.
    /// </summary>
    public class DEUVRecipientDetailState : VDetailState<DEUVRecipient, EmptyData>
    {
        /// <summary>
        /// Returned by GetId as the identifier of this state.
        /// </summary>
        public static String STATE_ID = "DEUVRecipientDetailState";
	    private TVDEUVRecipientDetailFrame mFrame = null;
	    private DEUVRecipientController mController = null;
	    /// <summary>
	    /// Defaults to the current list, so the fields stay editable unless SetListType passes
	    /// another type before Initialize runs.
	    /// </summary>
	    private StateType mListType = StateType.PT_CURRENT;
	    private RegionStringList mRegionStringList = null;
		private FederalStateStringList mFederalStateStringList = null;
		private PersonnelCompanyStringList mCompanyStringList = null;
	    /// <summary>
	    /// Working copies owned by this state. Dispose releases them in the reverse of their
	    /// declaration order, from mCommunication back to mPCompany.
	    /// </summary>
	    private readonly PCompany mPCompany = new PCompany();
	    private readonly DEUVRecipient mDEUVRecipient = new DEUVRecipient();
	    /// <summary>
	    /// mRoot holds the sender and fund type, which RetrieveData writes only for a new
	    /// recipient. mHistory holds the fields written on every save.
	    /// </summary>
	    private readonly DEUVRecipientRoot mRoot = new DEUVRecipientRoot();
	    private readonly DEUVRecipientTP mHistory = new DEUVRecipientTP();
	    private readonly Foundation mFoundation = new Foundation();
	    private readonly CompanyPlantPostalAddress mCompanyPlantPostalAddress = new CompanyPlantPostalAddress();
	    private readonly PostalAddress mPostalAddress = new PostalAddress();
	    private readonly Communication mCommunication = new Communication();
	    /// <summary>
	    /// Filled from mBo in FillData and handed to the contact and note list states; RetrieveData
	    /// reads the lists back from those states.
	    /// </summary>
	    private List<Contact> mContacts = null;
	    private Contact mContact = null;
	    private Note mNote = null;
	    private List<Note> mNotes = null;
	    private String mStateSearchVEditPanelText;
	    private String mWorkingTimeVEditPanelText;
	    /// <summary>
	    /// Injected through the setters below; FillData and RetrieveData use them without a null
	    /// check.
	    /// </summary>
	    private NoteListState mNoteListState = null;
	    private ContactListState mContactListState = null;
	    /// <summary>
	    /// Object id of the linked fund. FillData sets it from the history, a confirmed search
	    /// replaces it, and ClearHealthFund empties it. RetrieveData stores it only while the fund
	    /// panel shows text.
	    /// </summary>
	    private String mOidHealthFund;
	    /// <summary>
	    /// Owned by this state and bound as the sender combo's items. It is rebuilt by
	    /// FillDEUVSenderVComboBox and UpdateDEUVSenderVComboBox, and released in Dispose.
	    /// </summary>
	    private DEUVSenderStringList mDEUVSenderStringList = null;
	    public DEUVRecipientDetailState(TVDEUVRecipientDetailFrame frame, DEUVRecipientController controller, DataSource<DEUVRecipient, EmptyData> dataSource)
		    : base(controller, dataSource)
	    {
		    mFrame = frame;
		    mController = controller;
		    // The type combo holds the fund types one to one, as GetEnum(SelectedIndex) expects.
		    mFrame.TypeOfHealthFundVComboBox.VItems = controller.GetTypeOfHealthFundEnumStringList();
	    }
	    /// <summary>
	    /// Releases the sender list and detaches the frame first. Then the base state and each
	    /// owned object are disposed in nested finally blocks, so one Dispose that throws does not
	    /// skip the rest.
	    /// </summary>
	    protected override void Dispose(Boolean disposing)
	    {
		    if (disposing)
		    {
			    try
			    {
				    if (mDEUVSenderStringList != null)
				    {
					    mDEUVSenderStringList.Dispose();
				    }
				    if (mFrame != null)
				    {
					    // Undoes the SetState(this) made in Initialize.
					    mFrame.SetState(null);
				    }
			    }
			    finally
			    {
				    try
				    {
					    base.Dispose(true);
				    }
				    finally
				    {
					    try
					    {
						    mCommunication.Dispose();
					    }
					    finally
					    {
						    try
						    {
							    mPostalAddress.Dispose();
						    }
						    finally
						    {
							    try
							    {
								    mCompanyPlantPostalAddress.Dispose();
							    }
							    finally
							    {
								    try
								    {
									    mFoundation.Dispose();
								    }
								    finally
								    {
									    try
									    {
										    mHistory.Dispose();
									    }
									    finally
									    {
										    try
										    {
											    mRoot.Dispose();
										    }
										    finally
										    {
											    try
											    {
												    mDEUVRecipient.Dispose();
											    }
											    finally
											    {
												    mPCompany.Dispose();
											    }
										    }
									    }
								    }
							    }
						    }
					    }
				    }
			    }
		    } else
		    {
			    // The non-disposing path only forwards to the base and leaves the managed members
			    // alone.
			    base.Dispose(false);
		    }
	    }
        public override TVTranslator GetTranslator()
        {
	        return mFrame.VTranslator1;
        }
        /// <summary>
        /// Shows the selected recipient; only the current list's detail can be edited, and sender
        /// and fund type only while the recipient is new.
        /// </summary>
        public override void Initialize()
        {
	        // The frame is bound first, and mBo is taken before FillData because FillData reads it
	        // throughout.
	        mFrame.SetState(this);
	        mBo = mDataSource.GetSelected();
	        mDocumentController.SetBoInterface(mBo);
	        FillData();
	        // FieldsEnabled does not cover the sender and fund type combos, so the next two lines
	        // set them: they stay editable only while the recipient is new.
	        FieldsEnabled(mListType == StateType.PT_CURRENT);
	        mFrame.DEUVSenderVComboBox.Enabled = mBo.IsNew();
	        mFrame.TypeOfHealthFundVComboBox.Enabled = mBo.IsNew();
	        // Runs last, so the actions see the new mBo and the filled fields.
	        mDocumentController.UpdateActions();
        }
        /// <summary>
        /// The inverse of RetrieveData: every field from the recipient.
        /// </summary>
        public override void FillData()
        {
	        // Every control write happens inside the Guard's using block, so the guard is disposed
	        // even if a getter throws.
	        using (Guard guard = new Guard(mDocumentController))
	        {
		        mRoot.Assign(mBo.GetRoot());
		        mHistory.Assign(mBo.GetHistory());
		        // A new recipient starts with a fresh VDate and an existing one with its stored
		        // valid-from. SetmVDate copies the value, so disposing the local is fine. This
		        // copy is the baseline that UpdateDEUVSenderVComboBox compares against.
		        using (VDate validFrom = mBo.IsNew() ? new VDate() : new VDate(mBo.GetInternalValidFrom()))
		        {
			        mFrame.ValidFromVDateField.SetDate(validFrom);
			        mController.SetmVDate(validFrom);
		        }
		        // The list must be rebuilt before the lookup below, because the index comes from
		        // the new list. For a new recipient, the preselection is left to
		        // FillDEUVSenderVComboBox.
		        FillDEUVSenderVComboBox();
		        if (!mBo.IsNew())
		        {
			        mFrame.DEUVSenderVComboBox.SelectedIndex = mDEUVSenderStringList.GetIndexByObjectId(mRoot.GetOidDEUVSender());
		        }
		        // An index of -1 leaves no fund type selected for a new recipient.
		        mFrame.TypeOfHealthFundVComboBox.SelectedIndex = mBo.IsNew() ? -1 : mController.GetTypeOfHealthFundEnumStringList().GetIndex(mRoot.GetTypeOfHealthFund());
		        mOidHealthFund = mHistory.GetOidHealthFund();
		        // Reads the fund id from mHistory, which was just assigned, and shows that fund's
		        // short description.
		        FillHealthFund();
		        mFrame.NameVEdit.Text = mHistory.GetName();
		        mFrame.StdCompanyNumberVEdit.Text = mHistory.GetStdCompanyNumber();
		        // The key and description fields mirror the company number and name of the
		        // history.
		        mFrame.KeyVEdit.Text = mHistory.GetStdCompanyNumber();
		        mFrame.DescriptionVEdit.Text = mHistory.GetName();
		        // The address returned by the history is disposed once the panel has been given
		        // it.
		        using (PostalAddress address = mHistory.GetAddress())
		        {
			        mFrame.PAddressPanel1.SetPostalAddress(address);
		        }
		        mFrame.FileNumberOfDEUVVNumberField.SetInt(mHistory.GetFileNumberOfDEUV());
		        mFrame.FileNumberOfStatementOfContributionsVNumberField.SetInt(mHistory.GetFileNumberOfStatementOfContributions());
		        mFrame.FileNumberZahlsAdviceVNumberField.SetInt(mHistory.GetFileNumberZahlsAdvice());
		        mFrame.FileNumberKVdRStatementOfContributionsVNumberField.SetInt(mHistory.GetFileNumberKVdRStatementOfContributions());
		        mFrame.FileNumberAAGVNumberField.SetInt(mHistory.GetFileNumberAAG());
		        mFrame.FileNumberEELVNumberField.SetInt(mHistory.GetFileNumberEEL());
		        mFrame.FileNumberRVBEAVNumberField.SetInt(mHistory.GetFileNumberRVBEA());
		        mFrame.FileNumberAEINSVNumberField.SetInt(mHistory.GetFileNumberAEINS());
		        mFrame.FileNumberEAUVNumberField.SetInt(mHistory.GetFileNumberEAU());
		        mFrame.FileNumberALGVNumberField.SetInt(mHistory.GetFileNumberALG());
		        mFrame.FileNumberEUBPVNumberField.SetInt(mHistory.GetFileNumberEUBP());
		        // RetrieveData edits this copy and then writes it back through SetComs.
		        mCommunication.Assign(mHistory.GetComs());
		        mFrame.PhoneVEdit.Text = mCommunication.GetTelephoneNumber();
		        mFrame.FaxVEdit.Text = mCommunication.GetFaxNumber();
		        mFrame.EMailVEditPanel.Text = mCommunication.GetEmailAddress();
		        mFrame.HomepageURLVEditPanel.Text = mCommunication.GetInternetAddress();
		        mContacts = mBo.GetContacts();
		        mContactListState.SetmBos(mContacts);
		        mNotes = mBo.GetNotes();
		        mNoteListState.SetmBos(mNotes);
		        // Runs after the fund type combo is set, because the label texts depend on its
		        // selection.
		        SetLabelTexts();
	        }
        }
        /// <summary>
        /// Searches the health fund of the selected fund type (typed text, or the button). A fund
        /// found fills the fund, name, company number and address; a typed text that is not taken
        /// leaves no fund linked.
        /// </summary>
        public void SearchHealthFund(bool showForced)
        {
	        try
	        {
		        // An empty text without a forced search clears the fund instead of opening the
		        // dialog.
		        if (mFrame.HealthFundVEditPanel.Text.Length == 0 && !showForced)
		        {
			        ClearHealthFund();
			        return;
		        }
		        TVHealthFundSearchForm form = mController.GetHealthFundSearchForm();
		        // The selected fund type is passed to the dialog along with the typed text.
		        TypeOfHealthFundEnum type = mController.GetTypeOfHealthFundEnumStringList().GetEnum(mFrame.TypeOfHealthFundVComboBox.SelectedIndex);
		        if (form.ShowHealthFunds(mFrame.HealthFundVEditPanel.Text, type, showForced) == DialogResult.OK)
		        {
			        mOidHealthFund = ((HealthFundSF)form.GetSelected()).GetObjectID();
			        // The chosen fund is loaded with both dates at MAXDATE. The fund and its
			        // address are disposed once the panel text, name, company number and address
			        // are copied.
			        using (HealthFund fund = new HealthFund(HealthFund.GetObjectFromObjectId(mOidHealthFund, VDate.MAXDATE, VDate.MAXDATE)))
			        using (PostalAddress address = fund.GetHealthFundTP().GetAddress())
			        {
				        mFrame.HealthFundVEditPanel.Text = fund.GetHealthFundTP().GetShortDescription();
				        mFrame.NameVEdit.Text = fund.GetHealthFundTP().GetName();
				        mFrame.StdCompanyNumberVEdit.Text = fund.GetHealthFundTP().GetStdCompanyNumber();
				        mFrame.PAddressPanel1.SetPostalAddress(address);
			        }
			        EnableSave();
		        }
		        else if (mFrame.HealthFundVEditPanel.IsChanged())
		        {
			        ClearHealthFund();
			        EnableSave();
		        }
	        }
	        catch (VException e)
	        {
		        // Only a VException is caught and shown here; any other exception leaves the
		        // method.
		        mDocumentController.ShowException(e);
	        }
        }
        // implement abstract methods from VDetailState
        /// <summary>
        /// Reads the data from an according detail view into the boState. Called automatically.
        /// Must get implemented by inheriting classes.
        /// </summary>
        public override void RetrieveData()
        {
	        // When nothing was edited, mBo is left untouched.
	        if (!mChanged)
	        {
		        return;
	        }
	        /* Root */
	        if (mBo.IsNew())
	        {
		        // Index 0 and -1 both store an empty sender id; only index 1 and above map to an
		        // object in the list.
		        if (mFrame.DEUVSenderVComboBox.SelectedIndex > 0)
		        {
			        Int32 _selectedIndex = mFrame.DEUVSenderVComboBox.SelectedIndex;
			        mRoot.SetOidDEUVSender(mDEUVSenderStringList.GetObject(ref _selectedIndex).GetObjectID());
		        }
		        else
		        {
			        mRoot.SetOidDEUVSender("");
		        }
		        mRoot.SetTypeOfHealthFund(mController.GetTypeOfHealthFundEnumStringList().GetEnum(mFrame.TypeOfHealthFundVComboBox.SelectedIndex));
	        }
	        // An empty panel stores an empty fund id, even if mOidHealthFund still holds an
	        // earlier choice.
	        if (String.IsNullOrEmpty(mFrame.HealthFundVEditPanel.Text))
	        {
		        mHistory.SetOidHealthFund("");
	        }
	        else
	        {
		        mHistory.SetOidHealthFund(mOidHealthFund);
	        }
	        mHistory.SetStdCompanyNumber(mFrame.StdCompanyNumberVEdit.Text);
	        mHistory.SetName(mFrame.NameVEdit.Text);
	        PostalAddress _address = null;
	        // The panel fills the address through the ref. The finally block disposes it whether
	        // or not SetAddress throws.
	        mFrame.PAddressPanel1.GetPostalAddress(ref _address);
	        try
	        {
		        mHistory.SetAddress(_address);
	        }
	        finally
	        {
		        _address.Dispose();
	        }
	        mHistory.SetFileNumberOfDEUV(mFrame.FileNumberOfDEUVVNumberField.GetInt());
	        mHistory.SetFileNumberOfStatementOfContributions(mFrame.FileNumberOfStatementOfContributionsVNumberField.GetInt());
	        mHistory.SetFileNumberZahlsAdvice(mFrame.FileNumberZahlsAdviceVNumberField.GetInt());
	        mHistory.SetFileNumberKVdRStatementOfContributions(mFrame.FileNumberKVdRStatementOfContributionsVNumberField.GetInt());
	        mHistory.SetFileNumberAAG(mFrame.FileNumberAAGVNumberField.GetInt());
	        mHistory.SetFileNumberEEL(mFrame.FileNumberEELVNumberField.GetInt());
	        mHistory.SetFileNumberRVBEA(mFrame.FileNumberRVBEAVNumberField.GetInt());
	        mHistory.SetFileNumberAEINS(mFrame.FileNumberAEINSVNumberField.GetInt());
	        mHistory.SetFileNumberEAU(mFrame.FileNumberEAUVNumberField.GetInt());
	        mHistory.SetFileNumberALG(mFrame.FileNumberALGVNumberField.GetInt());
	        mHistory.SetFileNumberEUBP(mFrame.FileNumberEUBPVNumberField.GetInt());
	        /* Communication */
	        mCommunication.SetTelephoneNumber(mFrame.PhoneVEdit.Text);
	        mCommunication.SetFaxNumber(mFrame.FaxVEdit.Text);
	        mCommunication.SetEmailAddress(mFrame.EMailVEditPanel.Text);
	        mCommunication.SetInternetAddress(mFrame.HomepageURLVEditPanel.Text);
	        mHistory.SetComs(mCommunication);
	        // The working copies, the valid-from date and both lists are written back into mBo
	        // here.
	        mBo.SetRoot(mRoot);
	        mBo.SetHistory(mHistory);
	        mBo.SetValidFrom(mFrame.ValidFromVDateField.GetVDate());
	        mBo.SetContacts(mContactListState.GetmBos());
	        mBo.SetNotes(mNoteListState.GetmBos());
	        VDate _validFrom = new VDate(mBo.GetValidFrom());
	        // Moves the controller's baseline to the saved date. The next
	        // UpdateDEUVSenderVComboBox call with an unchanged date field then returns early.
	        mController.SetmVDate(_validFrom);
        }
        /// <summary>
        /// Gets the unique Id of a State. Used for testing and navigation purposes.
        /// </summary>
        public override String GetId()
        {
	        return STATE_ID;
        }
        /// <summary>
        /// Read only by Initialize, so it must be called before Initialize to take effect.
        /// </summary>
        public void SetListType(StateType listType)
        {
	        mListType = listType;
        }
        /// <summary>
        /// Opens a mail dialog addressed to mailto and sends only if the user confirms. Any failure
        /// is shown to the user and the mailer is always disposed.
        /// </summary>
        public void DisplayEmailInBrowser(String mailto)
	    {
		    // The address is set before the dialog, so the dialog opens with it.
		    TVMailer _mailer = new TVMailer();
		    _mailer.ToAddress = mailto;
		    try
		    {
			    // Connect and SendMail run only when MailDialog returns true.
			    if (_mailer.MailDialog())
			    {
				    _mailer.Connect();
				    _mailer.SendMail();
			    }
		    }
		    catch (Exception e)
		    {
			    // Every exception, not only VException, is shown to the user here.
			    mDocumentController.ShowException(e);
		    }
		    _mailer?.Dispose();
	    }
        public void SetNoteListState(NoteListState v)
        {
	        mNoteListState = v;
        }
        public void SetContactListState(ContactListState v)
        {
	        mContactListState = v;
        }
        /// <summary>
        /// Fill the health fund vedit panel
        /// </summary>
        public void FillHealthFund()
        {
	        // An empty id blanks the panel. Otherwise the fund is loaded at MAXDATE; if that
	        // throws a VException, the panel keeps its previous text.
	        if (mHistory.GetOidHealthFund().Length > 0)
	        {
		        try
		        {
			        VDate _maxDate = VDate.MAXDATE;
			        mFrame.HealthFundVEditPanel.Text = HealthFund.GetObjectFromObjectId(mHistory.GetOidHealthFund(), _maxDate, _maxDate).GetHealthFundTP().GetShortDescription();
		        }
		        catch (VException _caught)
		        {
			        mDocumentController.ShowException(_caught);
		        }
	        }
	        else
	        {
		        mFrame.HealthFundVEditPanel.Text = "";
	        }
        }
        public void ClearHealthFund()
        {
	        // Clears the fund, name, company number and id, and gives the address panel an empty
	        // address that is disposed right away.
	        mFrame.HealthFundVEditPanel.Text = "";
	        mFrame.NameVEdit.Text = "";
	        mOidHealthFund = "";
	        mFrame.StdCompanyNumberVEdit.Text = "";
	        using (PostalAddress _address = new PostalAddress())
	        {
		        mFrame.PAddressPanel1.SetPostalAddress(_address);
	        }
        }
        /// <summary>
        /// Fill the DEUVSender vcombobox
        /// </summary>
        public void FillDEUVSenderVComboBox()
        {
	        try
	        {
		        // Any earlier list is disposed before its replacement is built and bound.
		        if (mDEUVSenderStringList != null)
		        {
			        mDEUVSenderStringList.Dispose();
			        mDEUVSenderStringList = null;
		        }
		        // Both ends of the date range are MAXDATE.
		        VDate _vdateEnd = new VDate(VDate.MAXDATE);
		        VDate _vdateStart = new VDate(VDate.MAXDATE);
		        mDEUVSenderStringList = new DEUVSenderStringList(_vdateStart, _vdateEnd);
		        mFrame.DEUVSenderVComboBox.VItems = mDEUVSenderStringList;
		        // For a new recipient whose list has exactly two entries, index 1 is preselected.
		        // With any other count, the selection is left to the user.
		        if (mBo.IsNew() && mDEUVSenderStringList.Count == 2)
		        {
			        mFrame.DEUVSenderVComboBox.SelectedIndex = 1;
		        }
	        }
	        catch (VException _caught)
	        {
		        mDocumentController.ShowException(_caught);
	        }
        }
        /// <summary>
        /// Update the DEUVSender vcombobox
        /// </summary>
        public void UpdateDEUVSenderVComboBox()
        {
	        // The controller's date was set by FillData or RetrieveData. If the date field still
	        // matches it, the list is kept as it is.
	        if (mController.GetmVDate().IsEqual(mFrame.ValidFromVDateField.GetVDate()))
	        {
		        return;
	        }
	        // Only a new recipient gets a rebuilt list. For an existing one, neither the list nor
	        // the baseline date changes.
	        if (mBo.IsNew())
	        {
		        if (mDEUVSenderStringList != null)
		        {
			        mDEUVSenderStringList.Dispose();
			        mDEUVSenderStringList = null;
		        }
		        VDate _vdateEnd = new VDate(VDate.MAXDATE);
		        VDate _vdateStart = new VDate(VDate.MAXDATE);
		        mDEUVSenderStringList = new DEUVSenderStringList(_vdateStart, _vdateEnd);
		        mFrame.DEUVSenderVComboBox.VItems = mDEUVSenderStringList;
		        // When the GetDeuvSenderOne setting is on, index 1 is selected and locked.
		        // Otherwise the selection is cleared and the combo stays open for the user.
		        if (PersonnelBasic.GetPersonnelBasic().GetDeuvSenderOne())
		        {
			        mFrame.DEUVSenderVComboBox.SelectedIndex = 1;
			        mFrame.DEUVSenderVComboBox.Enabled = false;
		        }
		        else
		        {
			        mFrame.DEUVSenderVComboBox.SelectedIndex = -1;
			        mFrame.DEUVSenderVComboBox.Enabled = true;
		        }
		        // GetmVDate returns the controller's own object, so Assign moves the baseline
		        // directly, and repeated calls with the same date return early.
		        mController.GetmVDate().Assign(mFrame.ValidFromVDateField.GetVDate());
	        }
        }
        public void SetLabelTexts()
        {
	        // The fund type selected in the combo decides the texts of the first two file number
	        // labels. Each text has its own X position, and Y stays at 218.
	        if (mController.GetTypeOfHealthFundEnumStringList().GetEnum(mFrame.TypeOfHealthFundVComboBox.SelectedIndex) == TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_UNIONVERSAND)
	        {
		        mFrame.FileNo1VLabel.Text = "Lfd. Datei-Nr. UNUVS";
		        mFrame.FileNo1VLabel.Location = new System.Drawing.Point(67, 218);
		        mFrame.FileNo1VLabel.Refresh();
		        mFrame.FileNo2VLabel.Text = "Lfd. Datei-Nr. UNUVL";
		        mFrame.FileNo2VLabel.Location = new System.Drawing.Point(382, 218);
		        mFrame.FileNo2VLabel.Refresh();
	        }
	        else
	        {
		        mFrame.FileNo1VLabel.Text = "Lfd. Datei-Nr. DEÜV";
		        mFrame.FileNo1VLabel.Location = new System.Drawing.Point(74, 218);
		        mFrame.FileNo1VLabel.Refresh();
		        mFrame.FileNo2VLabel.Text = "Lfd. Datei-Nr. Beitragsnachweis";
		        mFrame.FileNo2VLabel.Location = new System.Drawing.Point(331, 218);
		        mFrame.FileNo2VLabel.Refresh();
	        }
	        // A separate check sets the label of the RVBEA file number field, again at a fixed
	        // position with Y 287.
	        if (mController.GetTypeOfHealthFundEnumStringList().GetEnum(mFrame.TypeOfHealthFundVComboBox.SelectedIndex) == TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_RVBEA)
	        {
		        mFrame.FileNumberRVBEAVLabel.Text = "Lfd. Datei-Nr. rvBEA";
		        mFrame.FileNumberRVBEAVLabel.Location = new System.Drawing.Point(71, 287);
		        mFrame.FileNumberRVBEAVLabel.Refresh();
	        }
	        else
	        {
		        mFrame.FileNumberRVBEAVLabel.Text = "Lfd. Datei-Nr. DSAK";
		        mFrame.FileNumberRVBEAVLabel.Location = new System.Drawing.Point(73, 287);
		        mFrame.FileNumberRVBEAVLabel.Refresh();
	        }
        }
        /// <summary>
        /// Switches the address, fund, name, file number, communication and valid-from fields, plus
        /// the contact and note grids. The sender and fund type combos are handled in Initialize.
        /// </summary>
        private void FieldsEnabled(Boolean enabled)
        {
	        mFrame.PAddressPanel1.Enabled = enabled;
	        mFrame.HealthFundVEditPanel.Enabled = enabled;
	        mFrame.NameVEdit.Enabled = enabled;
	        mFrame.FileNumberOfDEUVVNumberField.Enabled = enabled;
	        mFrame.FileNumberOfStatementOfContributionsVNumberField.Enabled = enabled;
	        mFrame.FileNumberZahlsAdviceVNumberField.Enabled = enabled;
	        mFrame.FileNumberAAGVNumberField.Enabled = enabled;
	        mFrame.FileNumberEELVNumberField.Enabled = enabled;
	        mFrame.FileNumberRVBEAVNumberField.Enabled = enabled;
	        mFrame.FileNumberAEINSVNumberField.Enabled = enabled;
	        mFrame.FileNumberEAUVNumberField.Enabled = enabled;
	        mFrame.FileNumberALGVNumberField.Enabled = enabled;
	        mFrame.FileNumberEUBPVNumberField.Enabled = enabled;
	        mFrame.FileNumberKVdRStatementOfContributionsVNumberField.Enabled = enabled;
	        mFrame.PhoneVEdit.Enabled = enabled;
	        mFrame.FaxVEdit.Enabled = enabled;
	        mFrame.EMailVEditPanel.Enabled = enabled;
	        mFrame.HomepageURLVEditPanel.Enabled = enabled;
	        mFrame.PContactPanel1.SetGridEditable(enabled);
	        mFrame.PNotePanel1.SetGridEditable(enabled);
	        mFrame.ValidFromVDateField.Enabled = enabled;
        }
    }
}
