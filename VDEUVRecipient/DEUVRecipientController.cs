using System;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;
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
    /// A document controller is the 'glue' in the MVC pattern. It controlls the 
    /// application flow, and orchestrates the various states of the client-wrapper communication.
    /// A new version of the DocumentController is created (as part of the DocumentSession)
    /// if and only if the MDIMainForm (that is, the Form which represents the application) is 
    /// opened. Therefore this is the right place to open and close database connections, 
    /// whereas the document (which is created as part of the document session)
    /// is the right place to close connections to backend servers which are created on 
    /// the begin of some transaction and should be disconnected afer some other backend call.
    /// </summary>
    public class DEUVRecipientController : VPDocumentController
    {
	    private TVDEUVRecipientForm mForm = null;
	    private TypeOfHealthFundEnumStringList mTypeOfHealthFundEnumStringList = null;
	    private TVHealthFundSearchForm mTVHealthFundSearchForm = null;
	    private readonly VDate mVDate = null;
	    public DEUVRecipientController(TVDEUVRecipientForm form) : base(form)
	    {
		    mForm = form;
		    mTypeOfHealthFundEnumStringList = new TypeOfHealthFundEnumStringList();
		    mTVHealthFundSearchForm = new TVHealthFundSearchForm();
		    mVDate = new VDate();
	    }
	    /// <summary>
	    /// Copies the date into the controller's own date; the caller keeps its object.
	    /// </summary>
	    public void SetmVDate(VDate date)
	    {
		    mVDate.Assign(date);
	    }
	    public VDate GetmVDate()
	    {
		    return mVDate;
	    }
	    /// <summary>
	    /// Builds a sort definition from one empty element; passing null means no sort fields are
	    /// set on it.
	    /// </summary>
	    public static void GetSortierung(ref Sortierung sortierung)
	    {
		    uint _index = 0;
		    Boolean _done = false;
		    try
		    {
			    /* First Sort-Element */
			    using (Sortierung _first = new Sortierung())
			    {
				    // The temporary element only seeds the new Sortierung and is disposed when the
				    // using block ends.
				    _first.SetSortierungElements(null);
				    sortierung = new Sortierung(_first);
				    // Bit 0 marks that sortierung now holds a new object, so the finally block
				    // knows it owns something to release.
				    _index = _index | 1U;
			    }
			    _done = true;
		    }
		    finally
		    {
			    // Disposes the new Sortierung only when construction got that far but a later step
			    // threw; on success the caller owns it.
			    if (!_done && (_index & 1U) != 0)
			    {
				    _index ^= 1U;
				    sortierung.Dispose();
			    }
		    }
	    }
	    public TypeOfHealthFundEnumStringList GetTypeOfHealthFundEnumStringList()
	    {
		    return mTypeOfHealthFundEnumStringList;
	    }
	    public TVHealthFundSearchForm GetHealthFundSearchForm()
	    {
		    return mTVHealthFundSearchForm;
	    }
	    /// <summary>
	    /// True only while the list state is active and reports a valid selection; any other state,
	    /// or none, gives false.
	    /// </summary>
	    public Boolean IsHEEnabled()
	    {
		    Boolean _r = false;
		    if (mState != null && mState.GetId() == "DEUVRecipientListState0")
			    _r = ((DEUVRecipientListState)mState).IsValid();
		    else
			    _r = false;
		    return _r;
	    }
	    protected override void Dispose(bool disposing)
	    {
		    // Managed members are released only on an explicit dispose, not from the finalizer
		    // path.
		    if(disposing)
		    {
			    try
			    {
				    if (mTypeOfHealthFundEnumStringList != null)
				    {
					    mTypeOfHealthFundEnumStringList.Dispose();
				    }
				    if (mTVHealthFundSearchForm != null)
				    {
					    mTVHealthFundSearchForm.Dispose();
				    }
			    }
			    finally
			    {
				    try
				    {
					    // The base class is disposed before mVDate, and the nested finally makes
					    // sure mVDate is released even if the base throws.
					    base.Dispose(true);
				    }
				    finally
				    {
					    mVDate.Dispose();
				    }
			    }
		    } else
		    {
			    base.Dispose(false);
		    }
	    }
    }
}
