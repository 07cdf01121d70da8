using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.ChannelInfoController
{
    /// <summary>
    /// Programmer section with name, biography and picture.
    /// </summary>
    public interface IChannelProgrammerView : IViewHolder
    {
        /// <summary>
        /// This interface defines the contract for the ChannelProgrammerView.
        /// It includes properties for the biography and name,
        /// which allow for getting and setting their values.
        /// </summary>
        string Biography { get; set; }

        string Name { get; set; }

        /// <summary>
        /// Picture given as a URL string.
        /// </summary>
        void SetPictureUrl(string url);
    }
}
