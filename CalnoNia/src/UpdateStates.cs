/*
 * States the component reports, with explicit values that must stay equal to the integers it
 * sends.
 */
namespace CalnoNia {
    /// <summary>
    /// Énumération UpdateStates
    /// </summary>
    public enum UpdateStates {
        
        StateNotConnected = 0,
        
        StateCheckingUpdates = 1,
        
        StateDownloadingFile = 2,
        
        StateUpdating = 3,
    }
}
