namespace Wilma.Core.ViewModels.Contracts
{
    using System.Threading.Tasks;
    using Wilma.Core.Services.Contracts;
    using static Wilma.Lib.V2.Constants.Enumerators;
    using Wilma.Lib.V2.Models;

    /// <summary>
    /// Has the base operational framework for fine tunuing the view.
    /// </summary>
    public interface IBaseViewModel
    {
        /// <summary>
        /// Gets the session service for user handling.
        /// </summary>
        public ISessionService SessionService { get; }

        /// <summary>
        /// Sets the user model.
        /// </summary>
        /// <param name="userModel">The user model to set.</param>
        /// <returns>Task.</returns>
        public Task SetUserModel(UserModel userModel);

        /// <summary>
        /// Determines if a view is going to be visible.
        /// </summary>
        /// <param name="type">The indentifier for the view.</param>
        /// <returns>Boolean.</returns>
        public bool IsFeatureVisible(Features type);
    }
}
