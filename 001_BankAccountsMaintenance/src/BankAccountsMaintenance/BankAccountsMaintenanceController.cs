using System.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;
using PersonalAccWrapper;
using NomledgerWrapper;
using NomledgerHelpers;
using VarCom10;
namespace BankAccountsMaintenance
{
    #region CONTROLLER

    /// <summary>
    /// Lets the shared state machinery hand detail states to this bank account list frame, which is
    /// kept typed so its SetState can be reached.
    /// </summary>
    public class BankAccountsMaintenanceController : StateController
    {    
        #region CONSTRUCTORS        
        /// <summary>
        /// Constructor
        /// </summary>
        public BankAccountsMaintenanceController(TVBankAccountsMaintenanceListFrame frame): 
			base(frame)
        {
            mFrame = frame; 
        }
        #endregion
        
        #region PROPERTIES
        protected TVBankAccountsMaintenanceListFrame mFrame;
        #endregion
        
        #region METHODS
        /// <summary>
        /// The frame decides how the detail state is shown; passing null clears it, as the list
        /// state does on dispose.
        /// </summary>
        public override void SetDetailState(GeneralBaseChildState state)
        {
            mFrame.SetState(state);
        }

        #endregion
    }
    #endregion
}
