using System.Windows.Forms;
using BaseWrapper;
using PersonalAccWrapper;
using NomledgerWrapper;
using NomledgerHelpers;
using VarCom10;
namespace BankAccountsMaintenance
{
    #region CONTROLLER

    /// <summary>
    /// The document controller of the bank account window; the window wires each frame to its
    /// state.
    /// </summary>
    public class BankAccountsMaintenanceController : StateController
    {    
        #region CONSTRUCTORS        
        /// <summary>
        /// Constructor
        /// </summary>
        public BankAccountsMaintenanceController(TVBankAccountsMaintenanceForm frame): 
			base(frame)
        {
            mFrame = frame; 
        }
        #endregion
        
        #region PROPERTIES
        protected TVBankAccountsMaintenanceForm mFrame;
        #endregion
        
    }
    #endregion
}
