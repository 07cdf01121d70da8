/*
 * Shows one channel info page with the programmer's picture, name and biography from the model.
 * The title is the localized "Programmer" string, and Channel is read from and written to the
 * model. On tablets the view gets a white background colour; on phones the page uses the dark
 * background.
 */
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model;
using Stingray.UI.Device;
using Stingray.UI.Utils;
using System;

namespace Galaxie.Core.Page.Controller.ChannelInfoController
{
    public class ChannelProgrammerController : GalaxieController<ChannelInfoProgrammerModel, IChannelProgrammerView>, IChannelInfoPageController
    {
        public ChannelProgrammerController(
            ChannelInfoProgrammerModel model,
            IChannelProgrammerView viewHolder,
            ControllerConstructorParams constructorParams
            )
            : base(model, viewHolder, constructorParams)
        {
        }

        public override string Title => Resources.Strings.Programmer;

        /// <summary>
        /// Both accessors go straight to the model, and no copy is kept here.
        /// </summary>
        public Channel Channel { get => Model.Channel; set => Model.Channel = value; }

        protected override void SetupView()
        {
            base.SetupView();

            // The null-conditional chain passes a null URL when the picture or its Uri is missing.
            ViewHolder.SetPictureUrl(Model.ProgrammerPicture?.Uri?.AbsoluteUri);
            ViewHolder.Name = Model.ProgrammerName;
            ViewHolder.Biography = Model.ProgrammerBiography;

            // Tablets set a solid colour on the view, while phones set the page Background
            // instead.
            if (DeviceUtils.IsTablet)
            {
                View.BackgroundColor = Constant.UI.Colors.White;
            }
            else
            {
                this.Background = Core.Page.Background.Dark;
            }
        }
    }
}
