namespace CinemaDirector.Helpers
{
    /// <summary>
    /// Interface that defines an item as able to restored to its previous state
    /// </summary>
	interface IRevertable
    {
        /// <summary>
        /// The mode in which the item will be restored to its original state while in edit mode
        /// </summary>
        RevertMode EditorRevertMode
        {
            // Edit and runtime modes are separate, so an item can revert in the editor yet keep
            // changes at runtime.
            get;
            set;
        }
        /// <summary>
        /// The mode in which the item will be restored to its original state while in runtime
        /// </summary>
        RevertMode RuntimeRevertMode
        {
            get;
            set;
        }

        /// <summary>
        /// Returns an array of RevertInfo, so one item can record several states to restore.
        /// </summary>
        RevertInfo[] CacheState();
	}
}
