using System.Web.UI;

namespace Obout.Interface {
    /// <summary>
    /// A base class for persisting an object's view state.
    /// </summary>
    public class OboutPersistentObject : IStateManager {
        #region Private Fields

        private StateBag _viewState;
        private bool _isTrackingViewState = false;

        #endregion

        #region Protected Members

        /// <summary>
        /// Gets a dictionary of state information that allows you to save 
        /// and restore the view state of a server control across multiple requests 
        /// for the same page.
        /// </summary>
        protected virtual StateBag ViewState {
            get {
                if (_viewState == null) {
                    _viewState = new StateBag();

                    if (IsTrackingViewState) {
                        ((IStateManager)_viewState).TrackViewState();
                    }
                }

                return _viewState;
            }
        }

        /// <summary>
        /// Gets a value indicating whether a server control is saving changes 
        /// to its view state.
        /// </summary>
        protected virtual bool IsTrackingViewState {
            get {
                return _isTrackingViewState;
            }
        }    
        #endregion


        #region IStateManager Members
        bool IStateManager.IsTrackingViewState {
            get {
                return IsTrackingViewState;
            }
        }


        /// <summary>
        /// Starts tracking the changes made to the view state.
        /// </summary>
        protected virtual void TrackViewState() {
            _isTrackingViewState = true;
            if (_viewState != null) {
                ((IStateManager) ViewState).TrackViewState();
            }
        }


        void IStateManager.TrackViewState() {
            TrackViewState();
        }


        /// <summary>
        /// Saves the current view state for persisting the server control between page requests.
        /// </summary>
        protected virtual object SaveViewState() {
            if (_viewState != null) {
                return ((IStateManager) ViewState).SaveViewState();
            }
            return null;
        }


        object IStateManager.SaveViewState() {
            return SaveViewState();
        }

        /// <summary>
        /// Restores the previous view state for recreating the server control between page requests.
        /// </summary>
        protected virtual void LoadViewState(object savedState) {
            if (savedState != null) {
                ((IStateManager) ViewState).LoadViewState(savedState);
            }
        }


        void IStateManager.LoadViewState(object savedState) {
            LoadViewState(savedState);
        }
        #endregion
    }
}
